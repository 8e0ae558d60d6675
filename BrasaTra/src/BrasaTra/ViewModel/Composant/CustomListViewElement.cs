/*
 * Bindable row of a list with a bar: code, label, numeric value, format string and bar width, each
 * setter raising a change notification under its own property name.
 */
using BrasaTra.ViewModel.Base;



namespace BrasaTra.ViewModel.Composant
{
    public class CustomListViewElement : ViewModelBase
    {

         //PROPRIETES
        #region Parameters
        string _code;

        string _libelle;

        double _value;

        string _format;

        double _barWidth;

        
        #endregion

        #region Properties
        public string Code
        {
            get { return _code; }
            set { _code = value; OnPropertyChanged("Code"); }
        }

        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; OnPropertyChanged("Libelle"); }
        }

        public double Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged("Value"); }
        }

        public string Format
        {
            get { return _format; }
            set { _format = value; OnPropertyChanged("Format"); }
        }

        public double BarWidth
        {
            get { return _barWidth; }
            set { _barWidth = value; OnPropertyChanged("BarWidth"); }
        }

        #endregion

        //CONSTRUCTEUR
        #region Constructor
        public CustomListViewElement()
        {

        }
        #endregion


        /// <summary>
        /// Nested enum whose integer values are the scale factors named by its members: Millier is
        /// 1000, Million is 1000000 and Pourcent is 1. The Format property is a plain string and is
        /// not typed with this enum.
        /// </summary>
        public enum FormatAffichageEnum
        {
            Millier = 1000,
            Million=1000000,
            Pourcent=1
        }
       
    }
}
