/*
 * Keeps the state of a three-tab bar (Patients, Lieux, Motifs) for binding: the current tab, each
 * tab's frame and label Style, and each tab's icon. GoToPageCommand passes its string parameter to
 * GoToPage. GoToPage gives the chosen tab the selected styles and its _blanc icon, and resets the
 * other two to the unselected styles and _bleu icons. Each setter raises PropertyChanged, so the
 * bound tab bar repaints property by property.
 */
namespace BrasaTra.ViewModel.Base
{
    using System;
    using System.Windows.Input;
    using BrasaTra.Helper;
    using GalaSoft.MvvmLight.Command;
    using Xamarin.Forms;


    public class ActivitePageViewModel : ViewModelBase
    {

        #region Attributes

        /// <summary>
        /// Updated by GoToPage together with the styles and icons.
        /// </summary>
        private TabBarStatut _tabBarStatut;

        /// <summary>
        /// The style and icon fields stay null until GoToPage runs with a known tab name.
        /// </summary>
        private Style _patientTabStyle;
        private Style _patientLabelStyle;
        private Style _lieuxTabStyle;
        private Style _lieuxLabelStyle;
        private Style _motifsTabStyle;
        private Style _motifsLabelStyle;
        private ImageSource _patientsIcon;
        private ImageSource _motifsIcon;
        private ImageSource _lieuxIcon;
        
        #endregion

        #region CMD

        private ICommand _goToPageCommand;

        /// <summary>
        /// Created once on first access and cached, so every binding shares one RelayCommand
        /// instance.
        /// </summary>
        public ICommand GoToPageCommand
        {
            get
            {
                if (this._goToPageCommand == null)
                {
                    // The lambda receives the command parameter as a string, so the view must pass
                    // one of the tab names.
                    this._goToPageCommand = new RelayCommand<string>((obj) => { this.GoToPage(obj); });
                }

                return this._goToPageCommand;
            }
        }

        #endregion

        #region CMD Method
        /// <summary>
        /// Accepts exactly "Patients", "Lieux" or "Motifs" (case-sensitive); any other string,
        /// including null, returns without changing anything. Each case writes all three tabs, so
        /// the result does not depend on the previous selection.
        /// </summary>
        public void GoToPage(String p)
        {

            switch (p)
            {
                case "Patients":
                    // Example: "Patients" makes the Patients tab TabbSelected with patients_blanc,
                    // while Lieux and Motifs get TabbUnselected with their _bleu icons.
                    TabBarStatut = TabBarStatut.Patients;
                    PatientsTabStyle = StaticStyle.TabbSelected;
                    PatientsLabelStyle = StaticStyle.TabbSelectedLabel;

                    LieuxTabStyle = StaticStyle.TabbUnselected;
                    LieuxLabelStyle = StaticStyle.TabbUnselectedLabel;
                   
                    MotifsTabStyle = StaticStyle.TabbUnselected;
                    MotifsLabelStyle = StaticStyle.TabbUnselectedLabel;

                    // Icons are embedded resources looked up by their full resource name, so
                    // renaming or moving an image file breaks these strings.
                    PatientsIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.patients_blanc.png", null);
                    MotifsIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.motifs_bleu.png", null);
                    LieuxIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.lieu_bleu.png", null);
                    break;

                case "Lieux":
                    // Same pattern with Lieux selected: only Lieux gets the _blanc icon.
                    TabBarStatut = TabBarStatut.Lieux;
                    LieuxTabStyle = StaticStyle.TabbSelected;
                    LieuxLabelStyle = StaticStyle.TabbSelectedLabel;

                    PatientsTabStyle = StaticStyle.TabbUnselected;
                    PatientsLabelStyle = StaticStyle.TabbUnselectedLabel;

                    MotifsTabStyle = StaticStyle.TabbUnselected;
                    MotifsLabelStyle = StaticStyle.TabbUnselectedLabel;

                    PatientsIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.patients_bleu.png", null);
                    MotifsIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.motifs_bleu.png", null);
                    LieuxIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.lieu_blanc.png", null);
                    break;

                case "Motifs":
                    TabBarStatut = TabBarStatut.Motifs;
                    MotifsTabStyle = StaticStyle.TabbSelected;
                    MotifsLabelStyle = StaticStyle.TabbSelectedLabel;

                    PatientsTabStyle = StaticStyle.TabbUnselected;
                    PatientsLabelStyle = StaticStyle.TabbUnselectedLabel;

                    LieuxTabStyle = StaticStyle.TabbUnselected;
                    LieuxLabelStyle = StaticStyle.TabbUnselectedLabel;
                    
                    PatientsIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.patients_bleu.png", null);
                    MotifsIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.motifs_blanc.png", null);
                    LieuxIcon = ImageSource.FromResource("BrasaTra.Image.Icons.tabbed.lieu_bleu.png", null);
                    break;

                // Unknown names leave TabBarStatut, the styles and the icons as they were.
                default: return;
            }
       
        }
        #endregion

        #region Properties
        /// <summary>
        /// The change notification it raises carries the name "Statut".
        /// </summary>
        public TabBarStatut TabBarStatut
        {
            get { return this._tabBarStatut; }
            set { this._tabBarStatut = value; OnPropertyChanged("Statut"); }
        }
        
        /// <summary>
        /// Tab and label styles come from StaticStyle; GoToPage always sets them in pairs per tab.
        /// </summary>
        public Style PatientsTabStyle
        {
            get { return this._patientTabStyle; }
            set { this._patientTabStyle = value; OnPropertyChanged("PatientsTabStyle"); }
        }

        public Style PatientsLabelStyle
        {
            get { return this._patientLabelStyle; }
            set { this._patientLabelStyle = value; OnPropertyChanged("PatientsLabelStyle"); }
        }

        public Style LieuxTabStyle
        {
            get { return this._lieuxTabStyle; }
            set { this._lieuxTabStyle = value; OnPropertyChanged("LieuxTabStyle"); }
        }

        public Style LieuxLabelStyle
        {
            get { return this._lieuxLabelStyle; }
            set { this._lieuxLabelStyle = value; OnPropertyChanged("LieuxLabelStyle"); }
        }

        public Style MotifsTabStyle
        {
            get { return this._motifsTabStyle; }
            set { this._motifsTabStyle = value; OnPropertyChanged("MotifsTabStyle"); }
        }

        public Style MotifsLabelStyle
        {
            get { return this._motifsLabelStyle; }
            set { this._motifsLabelStyle = value; OnPropertyChanged("MotifsLabelStyle"); }
        }

        /// <summary>
        /// Icons are replaced with new ImageSource objects on every GoToPage call, even when the
        /// tab does not change.
        /// </summary>
        public ImageSource PatientsIcon
        {
            get { return this._patientsIcon; }
            set { this._patientsIcon = value; OnPropertyChanged("PatientsIcon"); }
        }

        public ImageSource MotifsIcon
        {
            get { return this._motifsIcon; }
            set { this._motifsIcon = value; OnPropertyChanged("MotifsIcon"); }
        }

        public ImageSource LieuxIcon
        {
            get { return this._lieuxIcon; }
            set { this._lieuxIcon = value; OnPropertyChanged("LieuxIcon"); }
        }

        #endregion

    }
}
