/*
 * Describes one pie-chart slice: a label (Libelle), a color and a numeric Value. Each setter
 * raises PropertyChanged with its property name so bound views redraw. PatientViewModel builds
 * these slices from QUIClasseAge rows.
 */
namespace BrasaTra.ListElement
{
    using BrasaTra.ViewModel;
    using System;
    using Xamarin.Forms;

    public class PieChartElement : ViewModelBase
    {
        #region Attributes

        private String _libelle;
        private Color _color;
        private double _value;

        #endregion

        #region Properties

        public String Libelle
        {
            get { return this._libelle; }
            set { this._libelle = value; OnPropertyChanged("Libelle"); }
        }

        public Color Color
        {
            get { return this._color; }
            set { this._color = value; OnPropertyChanged("Color"); }
        }

        public double Value
        {
            get { return this._value; }
            set { this._value = value; OnPropertyChanged("Value"); }
        }
        #endregion
    }
}
