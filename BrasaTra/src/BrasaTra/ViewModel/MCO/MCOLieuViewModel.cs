/*
 * Builds the view model for the MCO Lieux tab. It creates four accordions, each added to
 * ListAccordion, together with the map, list, toggle and chart models tied to them, and fills them
 * all once from MCOService in the constructor. Every accordion receives this as its first
 * argument, and the Lieux layout reaches each map, list or chart from its accordion through a
 * Parent path. Every property setter raises OnPropertyChanged, so replacing a whole model
 * refreshes the views bound to it.
 */
using System;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service.Concrete;
using BrasaTra.Utilities;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;

namespace BrasaTra.ViewModel.MCO
{
    /// <summary>
    /// ViewModel de l'onglet Lieux de la page MCO
    /// </summary>
    public class MCOLieuViewModel : TabPageViewModel
    {
        /// <summary>
        /// Backing fields for the bindable properties below; each is assigned once, through its
        /// property, in one of the Init methods.
        /// </summary>
        private AccordionViewModel _regionVM;
        private MapViewModel _regionMapVM;
        private AccordionViewModel _statutJuridiqueVM;
        private ThreeStateButtonElement _statutJuridiqueToggleButton;
        private CustomListViewModel _statutJuridiqueListVM;
        private AccordionViewModel _modeEntreeVM;
        private PieChartViewModel _modeEntreeChartVM;
        private AccordionViewModel _modeSortieVM;
        private PieChartViewModel _modeSortieChartVM;

        // Service qui gère les appels des requêtes pour la page MCO
        private MCOService service;

        #region Properties
        /// <summary>
        /// ShowChapo reads UniteCompte from the first open accordion in ListAccordion, so this
        /// accordion's MCOLieuxRegion unit drives the chapo whenever it is that accordion.
        /// </summary>
        public AccordionViewModel RegionVM
        {
            get { return _regionVM; }
            set { _regionVM = value; OnPropertyChanged("RegionVM"); }
        }

        /// <summary>
        /// Map items for the region accordion; the layout reaches them as Parent.RegionMapVM.
        /// </summary>
        public MapViewModel RegionMapVM
        {
            get { return _regionMapVM; }
            set { _regionMapVM = value; OnPropertyChanged("RegionMapVM"); }
        }

        public AccordionViewModel StatutJuridiqueVM
        {
            get { return _statutJuridiqueVM; }
            set { _statutJuridiqueVM = value; OnPropertyChanged("StatutJuridiqueVM"); }
        }

        /// <summary>
        /// Each image slot takes a whole button style, whereas the UCIcon properties take only a
        /// style's ImageOn image.
        /// </summary>
        public ThreeStateButtonElement StatutJuridiqueToggleButton
        {
            get { return _statutJuridiqueToggleButton; }
            set { _statutJuridiqueToggleButton = value; OnPropertyChanged("StatutJuridiqueToggleButton"); }
        }

        public CustomListViewModel StatutJuridiqueListVM
        {
            get { return _statutJuridiqueListVM; }
            set { _statutJuridiqueListVM = value; OnPropertyChanged("StatutJuridiqueListVM"); }
        }

        public AccordionViewModel ModeEntreeVM
        {
            get { return _modeEntreeVM; }
            set { _modeEntreeVM = value; OnPropertyChanged("ModeEntreeVM"); }
        }

        public PieChartViewModel ModeEntreeChartVM
        {
            get { return _modeEntreeChartVM; }
            set { _modeEntreeChartVM = value; OnPropertyChanged("ModeEntreeChartVM"); }
        }

        public AccordionViewModel ModeSortieVM
        {
            get { return _modeSortieVM; }
            set { _modeSortieVM = value; OnPropertyChanged("ModeSortieVM"); }
        }

        public PieChartViewModel ModeSortieChartVM
        {
            get { return _modeSortieChartVM; }
            set { _modeSortieChartVM = value; OnPropertyChanged("ModeSortieChartVM"); }
        }
        #endregion

        public MCOLieuViewModel() : base("MCO")
        {
            // Service creation and all three Init calls share one try block, so an exception in
            // one step is logged, the later steps are skipped, and their properties stay null.
            try
            {
                // The service must exist first, because every Init method queries it.
                service = new MCOService();
                // The accordions join ListAccordion in call order (region, legal status, entry,
                // exit), which matches the layout's top-to-bottom order.
                InitRegionAccordion();
                InitStatutJuridiqueAccordion();
                InitModeAccordions();
            }
            catch (Exception e)
            {
                ErrorLogger.ErrorLogg(e);
            }
        }

        private void InitRegionAccordion()
        {
            RegionVM = new AccordionViewModel(this, "MCO")
            {
                HeaderTitle = "Région du patient",
                UCIcon = StaticStyle.SejourButton.ImageOn,
                Subtitle = "Taux de recours par région - nombre de séjours pour 1 000 habitants",
                UniteCompte = UniteCompteEnum.MCOLieuxRegion,
                HasInformation = true,
                InformationCommand = new RelayCommand(() =>
                {
                    // The message is built on each tap inside the command; String.Format fills the
                    // inherited INFO_TAUX_RECOURS template with "de séjours".
                    string message = String.Format(INFO_TAUX_RECOURS, "de séjours");
                    // The alert's task is not awaited, so the command returns as soon as the alert
                    // is requested.
                    App.Current.MainPage.DisplayAlert("Information", message, "OK");
                })
            };
            // The accordion is registered before the map is built, so it stays in ListAccordion
            // even if GetRegion throws.
            ListAccordion.Add(RegionVM);
            // The map model is tied to its accordion, which is why the accordion is created first.
            RegionMapVM = new MapViewModel(RegionVM);
            // RegionUtilities converts the service's region rows into the map's items; the map
            // layer then matches each one to a shape through NomRegion.
            RegionMapVM.ItemSource = RegionUtilities.ConvertOURegionRegionData(service.GetRegion());
        }

        private void InitStatutJuridiqueAccordion()
        {
            // Only the header title is set on this accordion; its unit, subtitle, icon and
            // information command are left unset.
            StatutJuridiqueVM = new AccordionViewModel(this, "MCO");
            StatutJuridiqueVM.HeaderTitle = "Statut juridique";
            ListAccordion.Add(StatutJuridiqueVM);

            // The list model is tied to the same accordion and filled from the service's
            // legal-status rows.
            StatutJuridiqueListVM = new CustomListViewModel(StatutJuridiqueVM);
            StatutJuridiqueListVM.ConvertFromStatutJuridique(service.GetStatutJuridique(), 1000000);

            // The image and label pairs follow one order: slot 1 for establishments, slot 2 for
            // patients, slot 3 for stays.
            StatutJuridiqueToggleButton = new ThreeStateButtonElement(StatutJuridiqueVM);
            StatutJuridiqueToggleButton.Image1 = StaticStyle.EtablissementButton;
            StatutJuridiqueToggleButton.Image2 = StaticStyle.PatientButton;
            StatutJuridiqueToggleButton.Image3 = StaticStyle.SejourButton;
            StatutJuridiqueToggleButton.LabelImage1 = "Nombre d'établissements";
            StatutJuridiqueToggleButton.LabelImage2 = "Nombre de patients (en millions)";
            StatutJuridiqueToggleButton.LabelImage3 = "Nombre de séjours (en millions)";
            // The toggle starts on the first state, the establishment count.
            StatutJuridiqueToggleButton.Status = SwitchImageStatus.Image1;
        }

        private void InitModeAccordions()
        {
            // Entry is created before exit, so it comes before exit in ListAccordion and on the
            // page.
            ModeEntreeVM = CreateModeAccordion("Mode d'entrée", "Répartition du nombre de séjours (en %)", INFO_MODE_ENTREE);
            ModeEntreeChartVM = new PieChartViewModel(ModeEntreeVM);
            ModeEntreeChartVM.ConvertFromParcours(service.GetModeEntree());

            ModeSortieVM = CreateModeAccordion("Mode de sortie", "Répartition du nombre de séjours terminés (en %)", INFO_MODE_SORTIE);
            ModeSortieChartVM = new PieChartViewModel(ModeSortieVM);
            ModeSortieChartVM.ConvertFromParcours(service.GetModeSortie());
        }

        private AccordionViewModel CreateModeAccordion(string titre, string sousTitre, string information)
        {
            // Each mode accordion is counted in stays, shows the stay icon, and has an information
            // command.
            var accordion = new AccordionViewModel(this, "MCO")
            {
                HeaderTitle = titre,
                UniteCompte = UniteCompteEnum.Sejour,
                Subtitle = sousTitre,
                UCIcon = StaticStyle.SejourButton.ImageOn,
                HasInformation = true,
                InformationCommand = new RelayCommand(() =>
                {
                    // The lambda captures the information argument, so each accordion's alert
                    // shows its own text, for example INFO_MODE_SORTIE for the exit one.
                    App.Current.MainPage.DisplayAlert("Information", information, "OK");
                })
            };
            // Registration happens here, so callers must not add the returned accordion again, or
            // it would appear twice in ListAccordion.
            ListAccordion.Add(accordion);
            return accordion;
        }
    }
}
