/*
 * Backs a two-state toggle whose Status picks between two SwitchImages. Every Status assignment
 * recomputes UniteCompte from Image1 (true) or Image2 (false). When Parent is set, it copies that
 * value to the parent AccordionViewModel, so the toggle drives that accordion's UniteCompte.
 */
namespace BrasaTra.ListElement
{
    using BrasaTra.ViewModel;
    using System;
    using BrasaTra.BusinessEntity.Utilities;

    public class ToggleButtonElement : ViewModel.ViewModelBase
    {
        #region Attributes
        private SwitchImage _image1;
        private SwitchImage _image2;

        private string _labelOn;
        private string _labelOff;

        private Boolean _status;

        private BrasaTra.BusinessEntity.Utilities.UniteCompteEnum _uniteCompte;

        #endregion


        #region Properties

        /// <summary>
        /// Derived from Status by the handler below; assigning it directly raises no notification
        /// and is overwritten on the next Status change.
        /// </summary>
        public BrasaTra.BusinessEntity.Utilities.UniteCompteEnum UniteCompte
        {
            get { return this._uniteCompte; }
            set { this._uniteCompte = value; }
        }

        public ViewModel.Composant.AccordionViewModel Parent
        {
            get;set;
        }

        public SwitchImage Image1
        {
            get { return this._image1; }
            set { this._image1 = value; }
        }

        public SwitchImage Image2
        {
            get { return this._image2; }
            set { this._image2 = value; }
        }
        
        public string LabelOn
        {
            get { return this._labelOn; }
            set { this._labelOn = value; OnPropertyChanged("LabelOn"); }
        }

        public string LabelOff
        {
            get { return this._labelOff; }
            set { this._labelOff = value; OnPropertyChanged("LabelOff"); }
        }


        public Boolean Status
        {
            get { return this._status; }
            set { this._status = value; OnPropertyChanged("Status"); }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Subscribes here, so both constructors react to Status; Image1 and Image2 start as empty
        /// SwitchImages whose UniteCompte is the enum's default value.
        /// </summary>
        public ToggleButtonElement()
        {
            this.Image1 = new SwitchImage();
            this.Image2 = new SwitchImage();

            this.PropertyChanged += ToggleButtonElement_PropertyChanged;
        }

        /// <summary>
        /// Chains to the parameterless constructor for the images and the subscription, then
        /// records the accordion to update.
        /// </summary>
        public ToggleButtonElement(ViewModel.Composant.AccordionViewModel _parent) :this()
        {
            this.Parent = _parent;
        }

        private void ToggleButtonElement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case "Status":
                    // Reads the backing fields, so the images must be non-null. Example: Status =
                    // false takes Image2.UniteCompte.
                    this.UniteCompte = this.Status ? this._image1.UniteCompte : this._image2.UniteCompte;
                    if (this.Parent != null)
                    {
                        this.Parent.UniteCompte = this.UniteCompte;

                    }
                    break;
            }
        }

        #endregion


    }
}
