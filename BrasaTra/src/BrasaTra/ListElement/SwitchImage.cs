/*
 * Pairs an on and an off ImageSource with the UniteCompteEnum value that a button choice stands
 * for. ToggleButtonElement and ThreeStateButtonElement read UniteCompte from the selected
 * SwitchImage and push it to an AccordionViewModel. None of its properties raise change
 * notifications.
 */
namespace BrasaTra.ListElement
{
    using BrasaTra.ViewModel;
    using Xamarin.Forms;

    public class SwitchImage
    {
        #region Attributes

        private ImageSource _imageOn;
        private ImageSource _imageOff;

        private BusinessEntity.Utilities.UniteCompteEnum _uniteCompte;
        #endregion

        #region Properties

        public ImageSource ImageOn
        {
            get { return this._imageOn; }
            set { this._imageOn = value; }
        }

        public ImageSource ImageOff
        {
            get { return this._imageOff; }
            set { this._imageOff = value; }
        }


        public BusinessEntity.Utilities.UniteCompteEnum UniteCompte
        {
            get { return this._uniteCompte; }
            set { this._uniteCompte = value; }
        }
        #endregion
    }
}
