/*
 * Holds one segment of a stacked bar (label, value and color) as plain properties that raise no
 * change notifications, so views bound to them do not see later edits.
 */
namespace BrasaTra.ListElement
{
    using BrasaTra.ViewModel;
    using Xamarin.Forms;

    public class StackChartElement
    {
        #region Attributes

        private string _libelle;
        private Color _color;
        private double _value;

        #endregion

        #region Properties

        public string Libelle
        {
            get { return this._libelle; }
            set { this._libelle = value; }
        }
        
        public double Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        public Color Color
        {
            get { return this._color; }
            set { this._color = value; }
        }
        #endregion
    }
}
