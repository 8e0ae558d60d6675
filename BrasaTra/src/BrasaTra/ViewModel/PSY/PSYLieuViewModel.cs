/*
 * Builds the model for the "PSY" tab as a set of collapsible sections. Each section pairs an
 * AccordionViewModel header with the chart, map or bar-list view model that renders its body, and
 * that body is filled from a PSYService. The constructor creates the service first, runs one
 * initializer per section, then appends every header to the inherited ListAccordion. All data is
 * fetched synchronously while the object is constructed. The two bar-list sections also carry a
 * three-state toggle and keep one list per measure, keyed by unit of count.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.Utilities;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Command;
using BrasaTra.Helper;

namespace BrasaTra.ViewModel.PSY
{
    public class PSYLieuViewModel : TabPageViewModel
    {

        #region Private fields

        /// <summary>
        /// Each section keeps its header accordion next to the view model that renders its body;
        /// every body view model is constructed with its matching accordion as the constructor
        /// argument.
        /// </summary>
        private AccordionViewModel _statutJuridiqueVM;
        private ThreeStateButtonElement _statutJuridiqueToggle;
        private CustomListViewModel _statutJuridiqueListVM;

        private AccordionViewModel _secteurFinancementVM;
        private CustomListViewModel _secteurFinancementListVM;
        private ThreeStateButtonElement _secteurFinancementToggle;

        private AccordionViewModel _modeEntreeVM;
        private PieChartViewModel _modeEntreePieVM;

        private AccordionViewModel _modeSortieVM;
        private PieChartViewModel _modeSortiePieVM;

        private AccordionViewModel _regionTPVM;
        private MapViewModel _regionTPMapVM;

        private AccordionViewModel _regionTPartVM;
        private MapViewModel _regionTPartMapVM;

        private AccordionViewModel _regionAmbulatoireVM;
        private MapViewModel _regionAmbulatoireMapVM;

        #endregion

        #region Public Properties


        /// <summary>
        /// Created once in the constructor and read by every initializer; assigning a new service
        /// later does not reload sections that are already built.
        /// </summary>
        public PSYService service { get; set; }

        #region Statut juridique

        /// <summary>
        /// Every setter raises OnPropertyChanged, so replacing a section object at runtime notifies
        /// bound views; the initializers write the backing fields only through these setters.
        /// </summary>
        public AccordionViewModel StatutJuridiqueVM
        {
            get { return _statutJuridiqueVM; }
            set { _statutJuridiqueVM = value; OnPropertyChanged(); }
        }

        public ThreeStateButtonElement StatutJuridiqueToggle
        {
            get { return _statutJuridiqueToggle; }
            set { _statutJuridiqueToggle = value; OnPropertyChanged(); }
        }

        public CustomListViewModel StatutJuridiqueListVM
        {
            get { return _statutJuridiqueListVM; }
            set { _statutJuridiqueListVM = value; OnPropertyChanged(); }
        }

        #endregion

        #region Secteur financement

        public AccordionViewModel SecteurFinancementVM
        {
            get { return _secteurFinancementVM; }
            set { _secteurFinancementVM = value; OnPropertyChanged(); }
        }

        public CustomListViewModel SecteurFinancementListVM
        {
            get { return _secteurFinancementListVM; }
            set { _secteurFinancementListVM = value; OnPropertyChanged(); }
        }

        public ThreeStateButtonElement SecteurFinancementToggle
        {
            get { return _secteurFinancementToggle; }
            set { _secteurFinancementToggle = value; OnPropertyChanged(); }
        }

        #endregion

        #region Mode d'entrée 

        public AccordionViewModel ModeEntreeVM
        {
            get { return _modeEntreeVM; }
            set { _modeEntreeVM = value; OnPropertyChanged(); }
        }

        public PieChartViewModel ModeEntreePieVM
        {
            get { return _modeEntreePieVM; }
            set { _modeEntreePieVM = value; OnPropertyChanged(); }
        }

        #endregion

        #region Mode de sortie

        public AccordionViewModel ModeSortieVM
        {
            get { return _modeSortieVM; }
            set { _modeSortieVM = value; OnPropertyChanged(); }
        }

        public PieChartViewModel ModeSortiePieVM
        {
            get { return _modeSortiePieVM; }
            set { _modeSortiePieVM = value; OnPropertyChanged(); }
        }

        #endregion

        #region Region du patient temps complet

        public AccordionViewModel RegionTPVM
        {
            get { return _regionTPVM; }
            set { _regionTPVM = value; OnPropertyChanged(); }
        }

        public MapViewModel RegionTPMapVM
        {
            get { return _regionTPMapVM; }
            set { _regionTPMapVM = value; OnPropertyChanged(); }
        }

        #endregion

        #region Region du patient temps partiel

        public AccordionViewModel RegionTPartVM
        {
            get { return _regionTPartVM; }
            set { _regionTPartVM = value; OnPropertyChanged(); }
        }

        public MapViewModel RegionTPartMapVM
        {
            get { return _regionTPartMapVM; }
            set { _regionTPartMapVM = value; OnPropertyChanged(); }
        }

        #endregion

        #region Région du patient ambulatoire

        public AccordionViewModel RegionAmbulatoireVM
        {
            get { return _regionAmbulatoireVM; }
            set { _regionAmbulatoireVM = value; OnPropertyChanged(); }
        }

        public MapViewModel RegionAmbulatoireMapVM
        {
            get { return _regionAmbulatoireMapVM; }
            set { _regionAmbulatoireMapVM = value; OnPropertyChanged(); }
        }

        #endregion

        #endregion

        /// <summary>
        /// The "PSY" key passed to the base class is the same key given to every section accordion
        /// below.
        /// </summary>
        public PSYLieuViewModel(): base("PSY")
        {
            // Must run before the initializers, since each of them calls the service to load its
            // section's data.
            service = new PSYService();

            // Statut juridique is initialized last but uses nothing built by the other
            // initializers; the entries in ListAccordion follow the order of the Add calls below,
            // not this order.
            InitSecteurFinancementAccordion();
            InitModeEntreeAccordion();
            InitModeSortieAccordion();
            InitRegionTempsPleinAccordion();
            InitRegionTempsPartielAccordion();
            InitRegionAmbulatoire();

            InitStatutJuridiqueAccordion();

            // The Add calls must follow the initializers, because each property holds null until
            // its initializer assigns it.
            ListAccordion.Add(SecteurFinancementVM);
            ListAccordion.Add(ModeEntreeVM);
            ListAccordion.Add(ModeSortieVM);
            ListAccordion.Add(RegionTPVM);
            ListAccordion.Add(RegionTPartVM);
            ListAccordion.Add(RegionAmbulatoireVM);
            ListAccordion.Add(StatutJuridiqueVM);
        }

        

        /// <summary>
        /// Ambulatory region section: the information button shows the shared recourse-rate text
        /// with a phrase about acts, and the map is filled from the ambulatory region data.
        /// </summary>
        private void InitRegionAmbulatoire()
        {
            RegionAmbulatoireVM = new AccordionViewModel(this, "PSY")
            {
                HeaderTitle = "Région du patient - ambulatoire",
                UCIcon = StaticStyle.JourneeButton.ImageOn,
                Subtitle = "Taux de recours par région - nombre d'actes pour 1 000 habitants",
                HasInformation = true,
                UniteCompte = UniteCompteEnum.PSYLieuxRegionAmbu,
                InformationCommand = new RelayCommand(() =>
                {
                    // INFO_TAUX_RECOURS is an inherited format string; its placeholder receives
                    // the unit phrase, so the three region sections share one text that differs
                    // only by that phrase.
                    string message = string.Format(INFO_TAUX_RECOURS, "d'actes réalisés en ambulatoire");
                    Application.Current.MainPage.DisplayAlert("Information", message, "OK");
                })
            };

            // The map is built with the accordion as its owner, and ItemSource is then set to the
            // region rows converted from the service result.
            RegionAmbulatoireMapVM = new MapViewModel(RegionAmbulatoireVM);
            RegionAmbulatoireMapVM.ItemSource = RegionUtilities.ConvertOURegionRegionData(service.GetRegionAmbulatoire());
        }

        /// <summary>
        /// Part-time hospitalisation section: the information phrase counts days, and the map is
        /// fed by GetRegionTP.
        /// </summary>
        private void InitRegionTempsPartielAccordion()
        {
            RegionTPartVM = new AccordionViewModel(this, "PSY")
            {
                HeaderTitle = "Région du patient - hospitalisation à temps partiel",
                UCIcon = StaticStyle.JourneeButton.ImageOn,
                Subtitle = "Taux de recours par région - nombre de journées pour 1 000 habitants",
                UniteCompte = UniteCompteEnum.PSYLieuxRegionTPartiel,
                HasInformation = true,
                InformationCommand = new RelayCommand(() =>
                {
                    string message = string.Format(INFO_TAUX_RECOURS, "de journées");
                    Application.Current.MainPage.DisplayAlert("Information", message, "OK");
                })
            };

            RegionTPartMapVM = new MapViewModel(RegionTPartVM);
            RegionTPartMapVM.ItemSource = RegionUtilities.ConvertOURegionRegionData(service.GetRegionTP());
        }

        /// <summary>
        /// Full-time section: it uses the same layout and the same days phrase as the part-time
        /// one, and differs only by title, UniteCompte and data call (GetRegionTC).
        /// </summary>
        private void InitRegionTempsPleinAccordion()
        {
            RegionTPVM = new AccordionViewModel(this, "PSY")
            {
                HeaderTitle = "Région du patient - hospitalisation à temps plein",
                UCIcon = StaticStyle.JourneeButton.ImageOn,
                Subtitle = "Taux de recours par région - nombre de journées pour 1 000 habitants",
                UniteCompte = UniteCompteEnum.PSYLieuxRegionTPlein,
                HasInformation = true,
                InformationCommand = new RelayCommand(() =>
                {
                    string message = string.Format(INFO_TAUX_RECOURS, "de journées");
                    Application.Current.MainPage.DisplayAlert("Information", message, "OK");
                })
            };

            RegionTPMapVM = new MapViewModel(RegionTPVM);
            RegionTPMapVM.ItemSource = RegionUtilities.ConvertOURegionRegionData(service.GetRegionTC());
        }

        /// <summary>
        /// Exit-mode section: a pie chart of completed full-time stays with UniteCompte set to
        /// Patient; its information text INFO_MODE_SORTIE is shown as-is, without formatting.
        /// </summary>
        private void InitModeSortieAccordion()
        {
            ModeSortieVM = new AccordionViewModel(this, "PSY")
            {
                HeaderTitle = "Mode de sortie - hospitalisation à temps complet",
                Subtitle = "Répartition du nombre de séjours terminés  en hospitalisation à temps complet (en %)",
                UCIcon = StaticStyle.SejourButton.ImageOn,
                UniteCompte = UniteCompteEnum.Patient
            };

            // HasInformation and the command are set after the object initializer here, while the
            // region sections set them inside it; both ways leave the accordion in the same state
            // before the pie is built.
            ModeSortieVM.HasInformation = true;
            ModeSortieVM.InformationCommand = new RelayCommand(() =>
            {
                string message = INFO_MODE_SORTIE;
                Application.Current.MainPage.DisplayAlert("Information", message, "OK");
            });

            ModeSortiePieVM = new PieChartViewModel(ModeSortieVM);
            // The pie is filled from the list returned by GetModeSortie.
            ModeSortiePieVM.ConvertFromParcours(service.GetModeSortie());
        }

        /// <summary>
        /// Init l'accordion du mode d'entrée
        /// </summary>
        private void InitModeEntreeAccordion()
        {
            // Mirrors the exit-mode section, using entry data from GetModeEntree and the
            // INFO_MODE_ENTREE text.
            ModeEntreeVM = new AccordionViewModel(this, "PSY")
            {
                HeaderTitle = "Mode d'entrée - hospitalisation à temps complet",
                Subtitle = "Répartition du nombre de séjours  en hospitalisation à temps complet (en %)",
                UCIcon = StaticStyle.SejourButton.ImageOn,
                UniteCompte = UniteCompteEnum.Patient
            };

            ModeEntreeVM.HasInformation = true;
            ModeEntreeVM.InformationCommand = new RelayCommand(() =>
            {
                string message = INFO_MODE_ENTREE;
                Application.Current.MainPage.DisplayAlert("Information", message, "OK");
            });

            ModeEntreePieVM = new PieChartViewModel(ModeEntreeVM);
            ModeEntreePieVM.ConvertFromParcours(service.GetModeEntree());
        }

        /// <summary>
        /// Init le secteur de financement.
        /// </summary>
        private void InitSecteurFinancementAccordion()
        {
            // No Subtitle is assigned to this section.
            SecteurFinancementVM = new AccordionViewModel(this, "PSY");
            SecteurFinancementVM.HeaderTitle = "Secteur de financement - hospitalisation";

            // The three toggle images stand for establishments, patients and days, and the labels
            // give the display units; these match the scaling in ConvertFromSecteurFinancement,
            // where patients are divided by 1 000 and days by 1 000 000.
            SecteurFinancementToggle = new ThreeStateButtonElement(SecteurFinancementVM)
            {
                Image1 = StaticStyle.EtablissementButton,
                Image2 = StaticStyle.PatientButton,
                Image3 = StaticStyle.JourneeButton,
                LabelImage1 = "Nombre d'établissements",
                LabelImage2 = "Nombre de patients (en milliers)",
                LabelImage3 = "Nombre de journées (en millions)",
            };
            // The toggle starts on the first image, the establishment count.
            SecteurFinancementToggle.Status = SwitchImageStatus.Image1;

            // The list view model must exist before the conversion, because
            // ConvertFromSecteurFinancement writes into SecteurFinancementListVM; converting first
            // would dereference a null property.
            SecteurFinancementListVM = new CustomListViewModel(SecteurFinancementVM);
            List<OUSecteurFinancement> list = service.GetSecteurFinancement();
            ConvertFromSecteurFinancement(list);
        }

        /// <summary>
        /// Builds three parallel bar lists from the same rows, one per measure, and hands them to
        /// the list view model keyed by unit. It is public, so the section can be refilled with new
        /// rows after construction.
        /// </summary>
        public void ConvertFromSecteurFinancement(List<OUSecteurFinancement> list)
        {
            var listEtablissement = new ObservableCollection<CustomListViewElement>();
            var listJournee = new ObservableCollection<CustomListViewElement>();
            var listPatient = new ObservableCollection<CustomListViewElement>();

            // Each maximum is taken over the whole list for one measure, so every measure is
            // scaled on its own; the row holding a maximum gets a bar three quarters of
            // App.ScreenWidth wide, and other rows are sized from their ratio to that maximum.
            var maxEtablissement = list.Select(e => e.NbrEtablissement.Courant).Max();
            var maxPatient = list.Select(e => e.NbrPatients.Courant).Max();
            var maxJournee = list.Select(e => e.NbrJournees.Courant).Max();

            foreach (var item in list)
            {
                // Establishment counts are shown raw with the "{0}" format, and their bar width
                // uses the same raw count.
                listEtablissement.Add(new CustomListViewElement()
                {
                    Libelle = item.Secteur,
                    BarWidth = (item.NbrEtablissement.Courant / maxEtablissement * (App.ScreenWidth * 0.75)),
                    Value = item.NbrEtablissement.Courant,
                    Format = "{0}"
                });

                // Value is expressed in thousands while BarWidth still uses the raw count, so the
                // display unit does not affect the bars: 12 345 patients gives a Value of 12.345,
                // which "{0:0.0}" shows as 12.3.
                listPatient.Add(new CustomListViewElement()
                {
                    Libelle = item.Secteur,
                    Value = item.NbrPatients.Courant / 1000d,
                    BarWidth = (item.NbrPatients.Courant / maxPatient * (App.ScreenWidth * 0.75)),
                    Format = "{0:0.0}"
                });

                // Days are expressed in millions: 2 500 000 days gives a Value of 2.5, shown as
                // 2.5 with one decimal.
                listJournee.Add(new CustomListViewElement()
                {
                    Libelle = item.Secteur,
                    Value = item.NbrJournees.Courant / 1000000d,
                    BarWidth = (item.NbrJournees.Courant / maxJournee * (App.ScreenWidth * 0.75)),
                    Format = "{0:0.0}"
                });
            }

            // Each key names the unit its list is counted in; lookups go by key, so it does not
            // matter that these entries are added in a different order from the toggle images.
            var dict = new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();
            dict.Add(UniteCompteEnum.Etablissement, listEtablissement);
            dict.Add(UniteCompteEnum.Journee, listJournee);
            dict.Add(UniteCompteEnum.Patient, listPatient);
            // The whole dictionary is assigned in one step, so the list view model receives all
            // three lists at once.
            SecteurFinancementListVM.SourceDataDictionary = dict;
        }

        /// <summary>
        /// Statut juridique uses the same toggle layout as the financing section, but hands the
        /// conversion to CustomListViewModel.ConvertFromStatutJuridique.
        /// </summary>
        private void InitStatutJuridiqueAccordion()
        {
            StatutJuridiqueVM = new AccordionViewModel(this, "PSY");
            StatutJuridiqueVM.HeaderTitle = "Statut juridique - hospitalisation";
            // This section sets no Subtitle, so the subtitle area is turned off explicitly.
            StatutJuridiqueVM.SubtitleIsVisible = false;

            StatutJuridiqueToggle = new ThreeStateButtonElement(StatutJuridiqueVM);
            StatutJuridiqueToggle.Image1 = StaticStyle.EtablissementButton;
            StatutJuridiqueToggle.Image2 = StaticStyle.PatientButton;
            StatutJuridiqueToggle.Image3 = StaticStyle.JourneeButton;
            StatutJuridiqueToggle.LabelImage1 = "Nombre d'établissements";
            StatutJuridiqueToggle.LabelImage2 = "Nombre de patients (en milliers)";
            StatutJuridiqueToggle.LabelImage3 = "Nombre de journées (en millions)";
            StatutJuridiqueToggle.Status = SwitchImageStatus.Image1;

            StatutJuridiqueListVM = new CustomListViewModel(StatutJuridiqueVM);
            List<OUStatutJuridique> list = service.GetStatutJuridique();
            // Unlike the financing section, the conversion lives in the list view model itself;
            // the meaning of the 1000 argument is defined there.
            StatutJuridiqueListVM.ConvertFromStatutJuridique(list, 1000);
        }
    }
}
