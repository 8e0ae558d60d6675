/*
 * Builds the SSR location tab: the constructor creates each accordion section, fetches its data
 * from SSRService and turns that data into pie-chart slices, bar lists and region maps for
 * display. Each accordion is added to the inherited ListAccordion as it is created. The order of
 * registration is entry mode, exit mode, legal status, funding sector, full-time region map,
 * part-time region map. The Init methods for entry and exit must run before
 * ConvertOuParcoursPieChartElement, because that method writes to the chart view models those
 * methods create. The two pie collections are filled first and then handed to their charts.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.Utilities;
using BrasaTra.View.Composant;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;
using System;
using Syncfusion.SfMaps.XForms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Syncfusion.SfChart.XForms;
using System.Windows.Input;

namespace BrasaTra.ViewModel.SSR
{
    /// <summary>
    /// Tab view model whose sections are all built once, in the constructor, under the "SSR" name
    /// given to the base class and to each accordion.
    /// </summary>
    public class SSRLieuViewModel : TabPageViewModel
    {
        /// <summary>
        /// Created at declaration so that ConvertOuParcoursPieChartElement can add to it without
        /// any setter running first.
        /// </summary>
        private ObservableCollection<PieChartElement> _nbrEntreeSejours = new ObservableCollection<PieChartElement>();

        /// <summary>
        /// Created first in the constructor, because every Init method that loads data calls it.
        /// </summary>
        private SSRService service;
        private AccordionViewModel _accordionMapHCVM;
        private MapViewModel _mapHCVM;
        private AccordionViewModel _accordionMapHTPVM;
        private MapViewModel _mapHTPVM;
        private ThreeStateButtonElement _statutJuridiqueToggleButton;
        private ThreeStateButtonElement _secteurFinancementToggleButton;
        private PieChartViewModel _accordionEntreeChartVM;
        private PieChartViewModel _accordionSortieChartVM;
        private CustomListViewModel _statutJuridiqueListVM;
        private CustomListViewModel _secteurFinancementListVM;
        private AccordionViewModel _accordionSecteurFinancementVM;
        private AccordionViewModel _accordionSortieVM;
        private AccordionViewModel _accordionEntreeVM;
        private AccordionViewModel _accordionStatutJuridiqueVM;
        /// <summary>
        /// Exit-mode counterpart of _nbrEntreeSejours, also created at declaration for the same
        /// reason.
        /// </summary>
        private ObservableCollection<PieChartElement> _nbrSortieSejours = new ObservableCollection<PieChartElement>();
        private string _mapHTPLabel;
        private string _mapHCLabel;

        public ICommand ChangeDataSourceCommand { get; protected set; }

        #region Properties
        public AccordionViewModel AccordionMapHCVM
        {
            get { return _accordionMapHCVM; }
            set { _accordionMapHCVM = value; OnPropertyChanged("AccordionMapHCVM"); }
        }
        public MapViewModel MapHCVM
        {
            get { return _mapHCVM; }
            set { _mapHCVM = value; OnPropertyChanged("MapHCVM"); }
        }

        public AccordionViewModel AccordionMapHTPVM
        {
            get { return _accordionMapHTPVM; }
            set { _accordionMapHTPVM = value; OnPropertyChanged("AccordionMapHTPVM"); }
        }
        public MapViewModel MapHTPVM
        {
            get { return _mapHTPVM; }
            set { _mapHTPVM = value; OnPropertyChanged("MapHTPVM"); }
        }
        public ThreeStateButtonElement StatutJuridiqueToggleButton
        {
            get { return _statutJuridiqueToggleButton; }
            set { _statutJuridiqueToggleButton = value; OnPropertyChanged("StatutJuridiqueToggleButton"); }
        }
        public ThreeStateButtonElement SecteurFinancementToggleButton
        {
            get { return _secteurFinancementToggleButton; }
            set { _secteurFinancementToggleButton = value; OnPropertyChanged("SecteurFinancementToggleButton"); }
        }

        public PieChartViewModel AccordionEntreeChartVM
        {
            get { return _accordionEntreeChartVM; }
            set { _accordionEntreeChartVM = value; OnPropertyChanged("AccordionEntreeChartVM"); }
        }

        public PieChartViewModel AccordionSortieChartVM
        {
            get { return _accordionSortieChartVM; }
            set { _accordionSortieChartVM = value; OnPropertyChanged("AccordionSortieChartVM"); }
        }

        public CustomListViewModel StatutJuridiqueListVM
        {
            get { return _statutJuridiqueListVM; }
            set { _statutJuridiqueListVM = value; OnPropertyChanged("StatutJuridiqueListVM"); }
        }

        public CustomListViewModel SecteurFinancementListVM
        {
            get { return _secteurFinancementListVM; }
            set { _secteurFinancementListVM = value; OnPropertyChanged("SecteurFinancementListVM"); }
        }

        public AccordionViewModel AccordionSecteurFinancementVM
        {
            get { return _accordionSecteurFinancementVM; }
            set { _accordionSecteurFinancementVM = value; OnPropertyChanged("AccordionSecteurFinancementVM"); }
        }

        public AccordionViewModel AccordionSortieVM
        {
            get { return _accordionSortieVM; }
            set { _accordionSortieVM = value; OnPropertyChanged("AccordionSortieVM"); }
        }

        public AccordionViewModel AccordionEntreeVM
        {
            get { return _accordionEntreeVM; }
            set { _accordionEntreeVM = value; OnPropertyChanged("AccordionEntreeVM"); }
        }
        

        public AccordionViewModel AccordionStatutJuridiqueVM
        {
            get { return _accordionStatutJuridiqueVM; }
            set { _accordionStatutJuridiqueVM = value; OnPropertyChanged("AccordionStatutJuridiqueVM"); }
        }

        /// <summary>
        /// Unlike the other properties, the setter raises no change notification. The constructor
        /// gives this same instance to AccordionEntreeChartVM.PieSeriesData after filling it.
        /// </summary>
        public ObservableCollection<PieChartElement> NbrEntreeSejours
        {
            get { return _nbrEntreeSejours; }
            set { _nbrEntreeSejours = value; }
        }
        /// <summary>
        /// Same pattern as NbrEntreeSejours: no change notification, and the instance is passed
        /// straight to AccordionSortieChartVM.PieSeriesData.
        /// </summary>
        public ObservableCollection<PieChartElement> NbrSortieSejours
        {
            get { return _nbrSortieSejours; }
            set { _nbrSortieSejours = value; }
        }

        /// <summary>
        /// Set in the constructor to the same text used as the Subtitle of the part-time map
        /// accordion.
        /// </summary>
        public string MapHTPLabel
        {
            get { return _mapHTPLabel; }
            set { _mapHTPLabel = value; OnPropertyChanged("MapHTPLabel"); }
        }
        public string MapHCLabel
        {
            get { return _mapHCLabel; }
            set { _mapHCLabel = value; OnPropertyChanged("MapHCLabel"); }
        }
        #endregion

        #region Init
        /// <summary>
        /// The statements run in a fixed order. The service is created first, then the four list
        /// and chart accordions, then the two map accordions, then the pie data, which needs the
        /// chart view models already built.
        /// </summary>
        public SSRLieuViewModel() : base("SSR")
        {
            service = new SSRService();

            InitAccordionEntree();
            InitAccordionSortie();
            InitStatutJuridiqueAccordion();
            InitSecteurFinancementAccordion();

            MapHTPLabel = "Taux de recours par région - nombre de journées pour 1 000 habitants";
            MapHCLabel = "Taux de recours par région - nombre de journées pour 1 000 habitants";

            // ToList turns the service results into lists before they are converted, so each
            // source is read once.
            List<OURegion> OURegionHCList = service.GetRegionHC().ToList();
            List<OURegion> OURegionsHTPList = service.GetRegionHTP().ToList();

            // RegionUtilities turns the OURegion rows into RegionData items, which become the
            // ItemSource of each map.
            List<RegionData> regionsDataHC = RegionUtilities.ConvertOURegionRegionData(OURegionHCList);
            List<RegionData> regionDataHTP = RegionUtilities.ConvertOURegionRegionData(OURegionsHTPList);
            InitRegionsDataHCAccordion(regionsDataHC);
            InitRegionsDataHTPAccordion(regionDataHTP);

            List<OUMode> modeEntreeList = service.GetModeEntree().ToList();
            List<OUMode> modeSortieList = service.GetModeSortie().ToList();
            // This call only fills NbrEntreeSejours and NbrSortieSejours. The next two lines then
            // attach those collections to the charts.
            ConvertOuParcoursPieChartElement(modeEntreeList, modeSortieList);
            AccordionEntreeChartVM.PieSeriesData = NbrEntreeSejours;
            AccordionSortieChartVM.PieSeriesData = NbrSortieSejours;
        }




        /// <summary>
        /// Each call appends to the existing collections and never clears them, so a second call
        /// with the same lists would add every slice again.
        /// </summary>
        public void ConvertOuParcoursPieChartElement(List<OUMode> listOUParcoursEntree, List<OUMode> listOUParcoursSortie)
        {
            foreach (OUMode ou in listOUParcoursEntree)
            {
                // A mode is kept if its current or previous share, shown as a percentage rounded
                // to one decimal, is above zero. For example, Courant 0.0004 gives 0.04%, which
                // rounds to 0.0, and Prec 0.0006 gives 0.06%, which rounds to 0.1. So the mode is
                // kept, but its slice still takes the raw current share of 0.0004.
                if (Math.Round((ou.PartSejours.Courant * 100), 1) > 0 || Math.Round((ou.PartSejours.Prec * 100), 1) > 0)
                {
                    // The slice value is the unscaled current share. The ×100 above is used only
                    // for the visibility test.
                    NbrEntreeSejours.Add(new PieChartElement()
                    {
                        Libelle = ou.Mode,
                        Value = ou.PartSejours.Courant
                    });
                }
            }

            // The default color list is assigned after the entry slices are added. It writes to
            // AccordionEntreeChartVM, which is null until InitAccordionEntree has run.
            AccordionEntreeChartVM.ColorModel = ColorsUtilities.GetDefaultListColor();
            
            foreach (OUMode ou in listOUParcoursSortie)
            {
                if (Math.Round((ou.PartSejours.Courant * 100), 1) > 0 || Math.Round((ou.PartSejours.Prec * 100), 1) > 0)
                {
                    NbrSortieSejours.Add(new PieChartElement()
                    {
                        Libelle = ou.Mode,
                        Value = ou.PartSejours.Courant
                    });
                }

            }
            // Exit chart counterpart of the color assignment above. It needs InitAccordionSortie
            // to have run.
            AccordionSortieChartVM.ColorModel = ColorsUtilities.GetDefaultListColor();

        }


        /// <summary>
        /// Sets up the entry-mode accordion header and its information popup, registers the
        /// accordion, and then wraps it in the pie chart view model that the constructor fills
        /// later.
        /// </summary>
        private void InitAccordionEntree()
        {
            AccordionEntreeVM = new AccordionViewModel(this, "SSR");
            AccordionEntreeVM.HeaderTitle = "Mode d'entrée - hospitalisation à temps complet";
            AccordionEntreeVM.UniteCompte = UniteCompteEnum.Patient;
            AccordionEntreeVM.Subtitle = "Répartition du nombre de séjours (en %)";
            AccordionEntreeVM.UCIcon = StaticStyle.JourneeButton.ImageOn;
            AccordionEntreeVM.HasInformation = true;
            // The command shows the inherited INFO_MODE_ENTREE text in an alert on the current
            // main page.
            AccordionEntreeVM.InformationCommand = new RelayCommand(() =>
            {
                string text = INFO_MODE_ENTREE;
                Application.Current.MainPage.DisplayAlert("Information", text, "OK");
            });
            ListAccordion.Add(AccordionEntreeVM);

            // The chart takes the accordion in its constructor, so the accordion must exist before
            // this line.
            AccordionEntreeChartVM = new PieChartViewModel(AccordionEntreeVM);
        }

        /// <summary>
        /// Mirrors InitAccordionEntree for exit modes, except the subtitle counts only completed
        /// stays.
        /// </summary>
        private void InitAccordionSortie()
        {
            AccordionSortieVM = new AccordionViewModel(this, "SSR");
            AccordionSortieVM.HeaderTitle = "Mode de sortie - hospitalisation à temps complet";
            AccordionSortieVM.UCIcon = StaticStyle.JourneeButton.ImageOn;
            AccordionSortieVM.UniteCompte = UniteCompteEnum.Patient;
            AccordionSortieVM.Subtitle = "Répartition du nombre de séjours terminés (en %)";
            AccordionSortieVM.HasInformation = true;
            // Shows the inherited INFO_MODE_SORTIE text in an alert.
            AccordionSortieVM.InformationCommand = new RelayCommand(() =>
            {
                string text = INFO_MODE_SORTIE;
                Application.Current.MainPage.DisplayAlert("Information", text, "OK");
            });
            ListAccordion.Add(AccordionSortieVM);
            AccordionSortieChartVM = new PieChartViewModel(AccordionSortieVM);
        }

        /// <summary>
        /// Init the accordion view model and the map of the full-time hospitalisation regions
        /// </summary>
        /// <param name="listRegionsData">list of region data</param>
        private void InitRegionsDataHCAccordion(List<RegionData> listRegionsData)
        {
            // Object initializer configuring the full-time accordion. Its UniteCompte,
            // SSRLieuxRegionHC, separates it from the part-time map, which uses SSRLieuxRegionHTP.
            AccordionMapHCVM = new AccordionViewModel(this, "SSR")
            {
                UCIcon = StaticStyle.JourneeButton.ImageOn,
                SubtitleIsVisible = true,
                HasInformation = true,
                Subtitle = "Taux de recours par région - nombre de journées pour 1 000 habitants",
                HeaderTitle = "Région du patient - hospitalisation à temps complet",
                UniteCompte = UniteCompteEnum.SSRLieuxRegionHC,
                InformationCommand = new RelayCommand(() =>
                {             
                    // Puts "de journées" into the {0} placeholder of the shared INFO_TAUX_RECOURS
                    // text. The part-time map uses the same call.
                    string text = string.Format(INFO_TAUX_RECOURS, "de journées");
                    Application.Current.MainPage.DisplayAlert("Information", text, "OK");
                })
            };
            // The map view model wraps its accordion, and the region data passed in becomes its
            // ItemSource.
            MapHCVM = new MapViewModel(AccordionMapHCVM);
            MapHCVM.ItemSource = listRegionsData;
            ListAccordion.Add(AccordionMapHCVM);
        }

        /// <summary>
        /// Init the accordion view model and the map of the part-time hospitalisation regions
        /// </summary>
        /// <param name="listRegionsData">list of region data</param>
        private void InitRegionsDataHTPAccordion(List<RegionData> listRegionsData)
        {
            // Same setup as the full-time map, but with the part-time header and the
            // SSRLieuxRegionHTP unit.
            AccordionMapHTPVM = new AccordionViewModel(this, "SSR")
            {
                UCIcon = StaticStyle.JourneeButton.ImageOn,
                SubtitleIsVisible = true,
                Subtitle = "Taux de recours par région - nombre de journées pour 1 000 habitants",
                HeaderTitle = "Région du patient - hospitalisation à temps partiel",
                UniteCompte = UniteCompteEnum.SSRLieuxRegionHTP,
                HasInformation = true,
                InformationCommand = new RelayCommand(() =>
                {
                    string text = string.Format(INFO_TAUX_RECOURS, "de journées");
                    Application.Current.MainPage.DisplayAlert("Information", text, "OK");
                })
            };
            MapHTPVM = new MapViewModel(AccordionMapHTPVM);
            MapHTPVM.ItemSource = listRegionsData;
            ListAccordion.Add(AccordionMapHTPVM);
        }

        /// <summary>
        /// Registers the funding-sector accordion, sets up its three-state toggle, and loads the
        /// list data from the service, grouped into one collection per counting unit.
        /// </summary>
        private void InitSecteurFinancementAccordion()
        {
            AccordionSecteurFinancementVM = new AccordionViewModel(this, "SSR");
            AccordionSecteurFinancementVM.HeaderTitle = "Secteur de financement";
            // Starts on Etablissement, the same unit that the toggle shows first (Image1) below.
            AccordionSecteurFinancementVM.UniteCompte = UniteCompteEnum.Etablissement;
            ListAccordion.Add(AccordionSecteurFinancementVM);

            // The toggle wraps AccordionSecteurFinancementVM, so this call must come after the
            // accordion is assigned above.
            InitSecteurFinancementToggleButton();

            SecteurFinancementListVM = new CustomListViewModel(AccordionSecteurFinancementVM);
            SecteurFinancementListVM.SourceDataDictionary = ConvertOuSecteurFinancement(service.GetSecteurFinancement().ToList());
        }
        /// <summary>
        /// Image1, Image2 and Image3 are establishments, patients and days, in the same order as
        /// the Etablissement, Patient and Journee keys of the dictionary built by
        /// ConvertOuSecteurFinancement.
        /// </summary>
        private void InitSecteurFinancementToggleButton()
        {
            SecteurFinancementToggleButton = new ThreeStateButtonElement(AccordionSecteurFinancementVM);

            SecteurFinancementToggleButton.Image1 = StaticStyle.EtablissementButton;
            SecteurFinancementToggleButton.Image2 = StaticStyle.PatientButton;
            SecteurFinancementToggleButton.Image3 = StaticStyle.JourneeButton;

            SecteurFinancementToggleButton.LabelImage1 = "Nombre d'établissements";
            SecteurFinancementToggleButton.LabelImage2 = "Nombre de patients (en milliers)";
            SecteurFinancementToggleButton.LabelImage3 = "Nombre de journées (en millions)";

            SecteurFinancementToggleButton.Status = SwitchImageStatus.Image1;
        }

        /// <summary>
        /// Builds three parallel lists, one element per sector in input order, each keyed by its
        /// counting unit. Each key is added once to a new dictionary, so no duplicate key can
        /// occur.
        /// </summary>
        public Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> ConvertOuSecteurFinancement(List<OUSecteurFinancement> listOuSecteurFinancement)
        {
            Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> dict
                    = new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();

            // The maximums set the bar scale. Max throws on an empty list. If a maximum is zero, a
            // zero count gives 0/0, which makes that bar width NaN.
            double maxEtablissement = listOuSecteurFinancement.Select(s => s.NbrEtablissement.Courant).Max();
            double maxPatients = listOuSecteurFinancement.Select(s => s.NbrPatients.Courant).Max();
            double maxJournees = listOuSecteurFinancement.Select(s => s.NbrJournees.Courant).Max();

            ObservableCollection<CustomListViewElement> observableCollectionNbrEtablissement = new ObservableCollection<CustomListViewElement>();
            ObservableCollection<CustomListViewElement> observableCollectionNbrPatients = new ObservableCollection<CustomListViewElement>();
            ObservableCollection<CustomListViewElement> observableCollectionNbrJournees = new ObservableCollection<CustomListViewElement>();


            foreach (OUSecteurFinancement ou in listOuSecteurFinancement)
            {
                observableCollectionNbrEtablissement.Add(new CustomListViewElement()
                {
                    Libelle = ou.Secteur,
                    Value = ou.NbrEtablissement.Courant,
                    BarWidth = (ou.NbrEtablissement.Courant / maxEtablissement) * (App.ScreenWidth * 0.75),
                    Format = "{0:0}"
                });

                observableCollectionNbrPatients.Add(new CustomListViewElement()
                {
                    Libelle = ou.Secteur,
                    Value = (ou.NbrPatients.Courant / 1000),
                    BarWidth = ou.NbrPatients.Courant / maxPatients * (App.ScreenWidth * 0.75),
                    Format = "{0:0.0}"
                });

                observableCollectionNbrJournees.Add(new CustomListViewElement()
                {
                    Libelle = ou.Secteur,
                    Value = (ou.NbrJournees.Courant / 1000000),
                    BarWidth = ou.NbrJournees.Courant / maxJournees * (App.ScreenWidth * 0.75),
                    Format = "{0:0.0}"
                });
            }
            // The keys match the UniteCompteEnum values chosen by the toggle and the accordion.
            dict.Add(UniteCompteEnum.Etablissement, observableCollectionNbrEtablissement);
            dict.Add(UniteCompteEnum.Patient, observableCollectionNbrPatients);
            dict.Add(UniteCompteEnum.Journee, observableCollectionNbrJournees);
            return dict;
        }
        /// <summary>
        /// Unlike the funding sector, this accordion sets no UniteCompte. Its list is filled by
        /// CustomListViewModel.ConvertFromStatutJuridique rather than by a converter in this class,
        /// and the toggle is created after the list.
        /// </summary>
        private void InitStatutJuridiqueAccordion()
        {
            AccordionStatutJuridiqueVM = new AccordionViewModel(this, "SSR");
            AccordionStatutJuridiqueVM.HeaderTitle = "Statut juridique";
            ListAccordion.Add(AccordionStatutJuridiqueVM);

            StatutJuridiqueListVM = new CustomListViewModel(AccordionStatutJuridiqueVM);
            // The list view model does the conversion itself. The second argument, 1000, is passed
            // as it stands.
            StatutJuridiqueListVM.ConvertFromStatutJuridique(service.GetStatutJuridique().ToList(), 1000);
            InitStatutJuridiqueToggleButton();
        }

        /// <summary>
        /// Same three images, three labels and initial Image1 state as the funding-sector toggle,
        /// but bound to the legal-status accordion.
        /// </summary>
        private void InitStatutJuridiqueToggleButton()
        {
            StatutJuridiqueToggleButton = new ThreeStateButtonElement(AccordionStatutJuridiqueVM);

            StatutJuridiqueToggleButton.Image1 = StaticStyle.EtablissementButton;
            StatutJuridiqueToggleButton.Image2 = StaticStyle.PatientButton;
            StatutJuridiqueToggleButton.Image3 = StaticStyle.JourneeButton;

            StatutJuridiqueToggleButton.LabelImage1 = "Nombre d'établissements";
            StatutJuridiqueToggleButton.LabelImage2 = "Nombre de patients (en milliers)";
            StatutJuridiqueToggleButton.LabelImage3 = "Nombre de journées (en millions)";

            StatutJuridiqueToggleButton.Status = SwitchImageStatus.Image1;
        }

        /// <summary>
        ///  Convert list of OUStatutJuridique to a dictionary of list CustomListViewElement
        /// </summary>
        /// <param name="listOuStatutJuridique">list of OUStatutJuridique list</param>
        /// <returns>dictionary of list</returns>
        public Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> ConvertOuStatutJuridique(List<OUStatutJuridique> listOuStatutJuridique)
        {
            Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> dict
                    = new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();

            double maxEtablissement = listOuStatutJuridique.Select(s => s.NbrEtablissement.Courant).Max();
            double maxPatients = listOuStatutJuridique.Select(s => s.NbrPatients.Courant).Max();
            // Uses NbrSejourJournees, where the funding-sector version uses NbrJournees.
            double maxJournees = listOuStatutJuridique.Select(s => s.NbrSejourJournees.Courant).Max();

            ObservableCollection<CustomListViewElement> observableCollectionNbrEtablissement = new ObservableCollection<CustomListViewElement>();
            ObservableCollection<CustomListViewElement> observableCollectionNbrPatients = new ObservableCollection<CustomListViewElement>();
            ObservableCollection<CustomListViewElement> observableCollectionNbrJournees = new ObservableCollection<CustomListViewElement>();


            foreach (OUStatutJuridique ou in listOuStatutJuridique)
            {


                observableCollectionNbrEtablissement.Add(new CustomListViewElement()
                {
                    Libelle = ou.Statut,
                    Value = ou.NbrEtablissement.Courant,
                    BarWidth = (ou.NbrEtablissement.Courant / maxEtablissement) * (App.ScreenWidth * 0.75),
                    Format = "{0}"
                });

                observableCollectionNbrPatients.Add(new CustomListViewElement()
                {
                    Libelle = ou.Statut,
                    Value = ou.NbrPatients.Courant / 1000,
                    BarWidth = ou.NbrPatients.Courant / maxPatients * (App.ScreenWidth * 0.75),
                    Format = "{0:0}"
                });

                observableCollectionNbrJournees.Add(new CustomListViewElement()
                {
                    Libelle = ou.Statut,
                    Value = (ou.NbrSejourJournees.Courant / 1000000),
                    BarWidth = ou.NbrSejourJournees.Courant / maxJournees * (App.ScreenWidth * 0.75),
                    Format = "{0}"
                });

            }

            dict.Add(UniteCompteEnum.Etablissement, observableCollectionNbrEtablissement);
            dict.Add(UniteCompteEnum.Patient, observableCollectionNbrPatients);
            dict.Add(UniteCompteEnum.Journee, observableCollectionNbrJournees);
            return dict;
        }

        #endregion
    }
}
