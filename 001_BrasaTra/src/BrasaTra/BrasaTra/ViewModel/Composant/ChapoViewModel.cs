using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.ViewModel.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BrasaTra.View.Popup;

using BrasaTra.Utilities;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.Composant
{
    public class ChapoViewModel : ViewModelBase
    {
       
        #region Parameters
        Color _backgroundColor;

        Color _textColor;

        string _text;

        string _value;

        UniteCompteEnum _uniteCompte;

        Dictionary<UniteCompteEnum, string> _chapoValue;
        #endregion

        #region Properties
        public Color BackgroundColor
        {
            get{ return _backgroundColor;}
            set{ _backgroundColor = value; OnPropertyChanged("BackgroundColor");}
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; OnPropertyChanged("TextColor"); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; OnPropertyChanged("Text"); }
        }

        public UniteCompteEnum UniteCompte
        {
            get { return _uniteCompte; }
            set { _uniteCompte = value; OnPropertyChanged("UniteCompte"); }
        }

        public Dictionary<UniteCompteEnum, string> ChapoValue
        {
            get { return _chapoValue; }
            set { _chapoValue = value; OnPropertyChanged("ChapoValue"); }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged("Value"); }
        }

        #endregion

       
        //METHODES
        #region Contructor
        public ChapoViewModel()
            : base()
        {
            this.PropertyChanged += new PropertyChangedEventHandler(ChapoViewModel_PropertyChanged);
            
        }
        #endregion

        #region Private methods
        void ChapoViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UniteCompte")
                SetChapo();
        }

        void SetChapo()
        {

            //Valeur sur Synthèse
            string result = string.Empty;
            if (ChapoValue != null)
            {
                ChapoValue.TryGetValue(UniteCompte, out result);
                Value = (result ?? string.Empty).Trim();
            }
            //Millions
            string mill = string.Empty;

            if (!string.IsNullOrEmpty(Value) && Value.Contains("mill"))
            {
                mill = Value.Substring(Value.IndexOf("mill"), Value.Length - Value.IndexOf("mill")) + " de ";
                Value = Value.Substring(0, Value.IndexOf("mill")).Trim();
            }

            switch (this.UniteCompte)
            {
                case UniteCompteEnum.ARCHITECTURE:
                    Text = "établissements en France";
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Orange);
                    break;
                case UniteCompteEnum.PATIENT_DISTINCT:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Vert);
                    Text = mill + "patients hospitalisés en France";
                    break;
                case UniteCompteEnum.SEJOUR:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    Text = mill + "séjours (hors séances) réalisés en France";
                    break;
                case UniteCompteEnum.SEANCE:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    Text = mill + "séances et forfaits en France";
                    break;
                case UniteCompteEnum.ACTIVITE_EXTERNE:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    mill = mill.Replace(" de ", " d'");
                    Text = mill + "actes réalisées en France";
                    break;
                case UniteCompteEnum.JOURNEE:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    Text = mill + "journées réalisées en France";
                    break;
                case UniteCompteEnum.PATIENT_POPULATION_DISTINCT:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Vert);
                    Text = mill + "patients pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.SEANCE_POPULATION:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    Text = "séjours pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.PATIENT_POPULATION:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Vert);
                    Text = mill + "patients en France";
                    break;
                case UniteCompteEnum.JOURNEE_POPULATION_PSY:
                case UniteCompteEnum.JOURNEE_POPULATION_HAD:
                case UniteCompteEnum.JOURNEE_POPULATION_MCO:
                case UniteCompteEnum.JOURNEE_POPULATION_SSR_HAS:
                case UniteCompteEnum.JOURNEE_POPULATION_SSR_PSY:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    Text = "journées pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.ACTIVITE_EXTERNE_POPULATION:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    Text = "actes pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.PATIENT_POURCENTAGE:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.Gris);
                    Text = "millions de patients pris en charge en ambulatoire en France";
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
