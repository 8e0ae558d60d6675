/*
 * Builds the headline caption shown under a key figure for the unit of count currently selected.
 * The view model listens to its own PropertyChanged event, and each time UniteCompte is set it
 * runs SetChapo. SetChapo looks the figure up in ChapoValue, moves a trailing "mill..." word out
 * of the figure into the caption, and chooses the caption text and colour from a switch on the
 * unit. ChapoValue must be filled before UniteCompte is set, because assigning ChapoValue alone
 * does not recompute anything.
 */
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.ViewModel.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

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

        /// <summary>
        /// Figure text per unit of count, as displayed; entries may carry a "millions"-style suffix
        /// that SetChapo splits off.
        /// </summary>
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
            // Subscribing to its own event is what ties SetChapo to UniteCompte changes; no other
            // property triggers it.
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
            // With no dictionary, Value keeps whatever it held before. With a dictionary but no
            // entry for the unit, TryGetValue leaves result null, so Value becomes an empty
            // string.
            if (ChapoValue != null)
            {
                ChapoValue.TryGetValue(UniteCompte, out result);
                Value = (result ?? string.Empty).Trim();
            }
            //Millions
            string mill = string.Empty;

            // Example: Value "1,2 millions" gives mill "millions de " and Value "1,2", so the
            // Patient caption reads "millions de patients hospitalisés en France". Without "mill",
            // mill stays empty and the caption has no prefix. The match is case-sensitive and uses
            // the first occurrence.
            if (!string.IsNullOrEmpty(Value) && Value.Contains("mill"))
            {
                mill = Value.Substring(Value.IndexOf("mill"), Value.Length - Value.IndexOf("mill")) + " de ";
                Value = Value.Substring(0, Value.IndexOf("mill")).Trim();
            }

            // Only some cases prefix mill. Etablissement, MCOLieuxRegion, the grouped journées
            // cases, PSYLieuxRegionAmbu and Patient_PSYMotifAmbu use fixed text, so a suffix
            // removed above does not appear in them.
            switch (this.UniteCompte)
            {
                case UniteCompteEnum.Etablissement:
                    Text = "établissements en France";
                    TextColor = ColorsUtilities.GetColor(ColorTheme.OrangeMCO);
                    break;
                case UniteCompteEnum.Patient:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.VertSSR);
                    Text = mill + "patients hospitalisés en France";
                    break;
                case UniteCompteEnum.Sejour:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    Text = mill + "séjours (hors séances) réalisés en France";
                    break;
                case UniteCompteEnum.Seances:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    Text = mill + "séances et forfaits en France";
                    break;
                case UniteCompteEnum.Acte:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    // French elision before a vowel: "millions de " becomes "millions d'", giving
                    // "millions d'actes ...".
                    mill = mill.Replace(" de ", " d'");
                    Text = mill + "actes réalisées en France";
                    break;
                case UniteCompteEnum.Journee:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    Text = mill + "journées réalisées en France";
                    break;
                case UniteCompteEnum.TOUSLieuxRegion:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.VertSSR);
                    Text = mill + "patients pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.MCOLieuxRegion:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    Text = "séjours pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.MCOMotifsSeancesPatient:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.VertSSR);
                    Text = mill + "patients en France";
                    break;
                // These five units share the same grey per-1000-inhabitant journées caption.
                case UniteCompteEnum.SSRLieuxRegionHTP:
                case UniteCompteEnum.HADLieuxRegion:
                case UniteCompteEnum.SSRLieuxRegionHC:
                case UniteCompteEnum.PSYLieuxRegionTPlein:
                case UniteCompteEnum.PSYLieuxRegionTPartiel:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    Text = "journées pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.PSYLieuxRegionAmbu:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    Text = "actes pour 1000 habitants en France";
                    break;
                case UniteCompteEnum.Patient_PSYMotifAmbu:
                    TextColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
                    Text = "millions de patients pris en charge en ambulatoire en France";
                    break;
                // Unlisted units leave Text and TextColor as they were for the previous unit.
                default:
                    break;
            }
        }
        #endregion
    }
}
