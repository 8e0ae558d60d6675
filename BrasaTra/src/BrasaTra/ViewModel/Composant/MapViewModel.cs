/*
 * Drives a region map and its info panel. ItemSource holds per-region RegionData, and the panel
 * shows the selected region's name, rates and count as formatted strings. Assigning ItemSource
 * makes the handler look up the region named for RegionEnum.Tout and display it, while
 * DomTomCommand selects a region by name. UpdateInformation formats the figures and picks
 * ValueLabel from the parent accordion's UniteCompte, so Parent must be set before any data
 * arrives.
 */
namespace BrasaTra.ViewModel.Composant
{
    using GalaSoft.MvvmLight.Command;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Input;
    using Xamarin.Forms;
    using BrasaTra.Utilities;
    using BrasaTra.BusinessEntity.Utilities;

    public class MapViewModel : ViewModelBase
    {
        /// <summary>
        /// The constructors set the default colors from ColorsUtilities: Bleu for SelectedColor and
        /// GrisClair for FillColor.
        /// </summary>
        private Color _fillColor;
        private Color _selectedColor;

        /// <summary>
        /// These hex strings are independent of the Color properties; nothing here keeps them in
        /// sync.
        /// </summary>
        private string _fillColorHexa;
        private string _selectedColorHexa;

        private String _nomRegion;
        /// <summary>
        /// The only text field with a default; the others stay null until UpdateInformation runs.
        /// </summary>
        private String _labelTauxRecoursBrut = "Taux de recours";
        private String _recoursBrut;
        private String _recoursStandardise;
        private String _nbrSejour;

        private String _valueLabel;

        /// <summary>
        /// Replacing the list triggers the default-region lookup; changing its contents in place
        /// does not, since List raises no notification.
        /// </summary>
        private List<RegionData> _itemSource;

        private ICommand _domTomCommand;

        private AccordionViewModel _parent;
        

        #region Properties
        public Color FillColor
        {
            get { return this._fillColor; }
            set { this._fillColor = value; OnPropertyChanged("FillColor"); }
        }

        public Color SelectedColor
        {
            get { return this._selectedColor; }
            set { this._selectedColor = value; OnPropertyChanged("SelectedColor"); }
        }

        public string FillColorHexa {
            get { return this._fillColorHexa; }
            set { this._fillColorHexa = value; OnPropertyChanged("FillColorHexa"); }
        }

        public string SelectedColorHexa {
            get { return this._selectedColorHexa; }
            set { this._selectedColorHexa = value; OnPropertyChanged("SelectedColorHexa"); }
        }

        public String NomRegion
        {
            get { return this._nomRegion; }
            set { this._nomRegion = value; OnPropertyChanged("NomRegion"); }
        }

        public String LabelTauxRecoursBrut {
            get { return this._labelTauxRecoursBrut; }
            set { this._labelTauxRecoursBrut = value; OnPropertyChanged("LabelTauxRecoursBrut"); }
        }

        public String RecoursBrut
        {
            get { return this._recoursBrut; }
            set { this._recoursBrut = value; OnPropertyChanged("RecoursBrut"); }
        }

        public String RecoursStandardise
        {
            get { return this._recoursStandardise; }
            set { this._recoursStandardise = value; OnPropertyChanged("RecoursStandardise"); }
        }


        public String NbrSejour
        {
            get { return this._nbrSejour; }
            set { this._nbrSejour = value; OnPropertyChanged("NbrSejour"); }
        }

        public String ValueLabel
        {
            get { return this._valueLabel; }
            set { this._valueLabel = value; OnPropertyChanged("ValueLabel");}
        }

        public List<RegionData> ItemSource
        {
            get { return this._itemSource; }
            set { this._itemSource = value; OnPropertyChanged("ItemSource"); }
        }

        /// <summary>
        /// Created lazily once; its string parameter is the region name passed to
        /// ExecuteDomTomCommand.
        /// </summary>
        public ICommand DomTomCommand
        {
            get
            {
                if (this._domTomCommand == null)
                {
                    this._domTomCommand = new RelayCommand<string>((obj) => { this.ExecuteDomTomCommand(obj); });
                }

                return this._domTomCommand;
            }
        }

        public AccordionViewModel Parent
        {
            get { return this._parent; }
            set { this._parent = value; OnPropertyChanged("Parent"); }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Scans ItemSource in order and shows the first region whose NomRegion equals param
        /// exactly; an unmatched name leaves the panel unchanged.
        /// </summary>
        public void ExecuteDomTomCommand(string param)
        {
            foreach(RegionData data in this.ItemSource)
            {
                if (data.NomRegion == param)
                {
                    this.UpdateInformation(data);
                    return;
                }
            }
        }

        #endregion

        #region Constructors

        public MapViewModel()
        {
            this.SelectedColor = ColorsUtilities.GetColor(ColorTheme.Bleu);
            this.FillColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);

            this.PropertyChanged += MapViewModel_PropertyChanged;
        }

        /// <summary>
        /// Parent is assigned first because UpdateInformation reads Parent.UniteCompte as soon as
        /// ItemSource is set.
        /// </summary>
        public MapViewModel(AccordionViewModel _parent)
        {
            this.Parent = _parent;

            this.SelectedColor = ColorsUtilities.GetColor(ColorTheme.Bleu);
            this.FillColor = ColorsUtilities.GetColor(ColorTheme.GrisClair);
    
            this.PropertyChanged += MapViewModel_PropertyChanged;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Subscribed in both constructors; only ItemSource changes are handled.
        /// </summary>
        private void MapViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case "ItemSource":
                    // The fallback region is the one whose NomRegion matches the string for
                    // RegionEnum.Tout; if the list has none, the panel keeps its previous values.
                    RegionData _defaultRegionData = this.ItemSource.Find((a) => a.NomRegion == RegionUtilities.GetRegionStringByEnum(RegionEnum.Tout));
                    if (_defaultRegionData != null)
                    {
                        this.UpdateInformation(_defaultRegionData);
                    }
                    break;
            }
        }

        /// <summary>
        /// Parent must be set, since its UniteCompte chooses ValueLabel.
        /// </summary>
        public void UpdateInformation(RegionData reg)
        {
            this.NomRegion = reg.NomRegion;
            // "{0:N0}" rounds to a whole number and uses the current culture's group separator;
            // for example, a rate of 1234.6 shows as "1,235" under en-US.
            this.RecoursBrut = String.Format("{0:N0}", reg.TauxBrut);
            this.RecoursStandardise  = String.Format("{0:N0}", reg.TauxStandardise);
            // A new NumberFormatInfo with a space group separator makes the count independent of
            // the current culture: 1234567 becomes "1 234 567".
            this.NbrSejour = String.Format(new NumberFormatInfo { NumberGroupSeparator = " " }, "{0:#,0}", reg.NbSejours);

            // The label follows the parent's UniteCompte, and several values share one label (for
            // example, MCOLieuxRegion reads as séjours). Any value not listed keeps the previous
            // ValueLabel.
            switch(this.Parent.UniteCompte)
            {
                case UniteCompteEnum.Etablissement: this.ValueLabel = "Nombre d'établissements : "; break;
                case UniteCompteEnum.Patient:
                case UniteCompteEnum.TOUSLieuxRegion: this.ValueLabel = "Nombre de patients : "; break;
                case UniteCompteEnum.Sejour:
                case UniteCompteEnum.MCOLieuxRegion: this.ValueLabel = "Nombre de séjours : "; break;
                case UniteCompteEnum.Acte:
                case UniteCompteEnum.PSYLieuxRegionAmbu: this.ValueLabel = "Nombre d'actes : "; break;
                case UniteCompteEnum.Journee:                 
                case UniteCompteEnum.HADLieuxRegion:
                case UniteCompteEnum.SSRLieuxRegionHC:
                case UniteCompteEnum.SSRLieuxRegionHTP:
                case UniteCompteEnum.PSYLieuxRegionTPlein:
                case UniteCompteEnum.PSYLieuxRegionTPartiel: this.ValueLabel = "Nombre de journées : "; break;
                case UniteCompteEnum.Seances: this.ValueLabel = "Nombre de séances : "; break;
            }
            
        }
        #endregion
    }
}
