/*
 * Builds the MCO "motifs" tab as four accordions: a CAS pie chart, a DoAc top-ten list, a sessions
 * list with a toggle, and a hospitalisation-type list with a toggle. The constructor creates one
 * MCOService. It then runs one Init method per accordion. Each Init method fetches its data from
 * the service and builds an AccordionViewModel with its header and information action. It then
 * builds the chart or list view model tied to that accordion and adds the accordion to the
 * inherited ListAccordion. Selecting a DoAc list entry calls GoDetail, which opens a detail page
 * for that code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service.Concrete;
using BrasaTra.View.Pages;
using BrasaTra.View.Pages.MCO;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.MCO
{
    /// <summary>
    /// ViewModel pour le type de page MCO
    /// </summary>
    public class MCOMotifViewModel : TabPageViewModel
    {
        /// <summary>
        /// VM Accordeon type d'hospitalisation
        /// </summary>
        private AccordionViewModel _hospitalisationVM;

        /// <summary>
        /// Each set raises OnPropertyChanged, even when the same instance is assigned again, so
        /// bound views rebind whenever the accordion is replaced.
        /// </summary>
        public AccordionViewModel HospitalisationVM
        {
            get { return _hospitalisationVM; }
            set
            {
                _hospitalisationVM = value;
                OnPropertyChanged("HospitalisationVM");
            }
        }

        /// <summary>
        /// Toggle button de la liste des hospitalisations
        /// </summary>
        private ToggleButtonElement _hospitalisationToggle;

        /// <summary>
        /// Notifying property for the hospitalisation toggle; InitHospitalisationAccordion assigns
        /// it before setting its images, labels and status.
        /// </summary>
        public ToggleButtonElement HospitalisationToggle
        {
            get { return _hospitalisationToggle; }
            set
            {
                _hospitalisationToggle = value;
                OnPropertyChanged("HospitalisationToggle");
            }
        }

        /// <summary>
        /// Liste d'élement sur la page MCO, sur l'accordéon hospitalisation
        /// </summary>
        private CustomListViewModel hospitalisationListVM;
        /// <summary>
        /// The list tied to HospitalisationVM; its rows come from ConvertFromTypeHospitalisation,
        /// which InitHospitalisationAccordion calls.
        /// </summary>
        public CustomListViewModel HospitalisationListVM
        {
            get { return hospitalisationListVM; }
            set
            {
                hospitalisationListVM = value;
                OnPropertyChanged("HospitalisationListVM");
            }
        }

        /// <summary>
        /// VM Accordeon seances
        /// </summary>
        public AccordionViewModel SeancesVM { get; set; }

        /// <summary>
        /// Liste d'élement sur la page MCO, sur l'accordéon seances
        /// </summary>
        private CustomListViewModel seancesListVM;
        public CustomListViewModel SeancesListVM
        {
            get { return seancesListVM; }
            set
            {
                seancesListVM = value;
                OnPropertyChanged("SeancesListVM");
            }
        }

        /// <summary>
        /// Toggle button de la liste des Séances
        /// </summary>
        private ToggleButtonElement _seancesToggle;

        public ToggleButtonElement SeancesToggle
        {
            get { return _seancesToggle; }
            set
            {
                _seancesToggle = value;
                OnPropertyChanged("SeancesToggle");
            }
        }

        /// <summary>
        /// VM de l'accordion CAS
        /// </summary>
        public AccordionViewModel CASVM { get; set; }

        /// <summary>
        /// Backing field for CASChartVM; only InitCASAccordion assigns it.
        /// </summary>
        private PieChartViewModel _cASChartVM;

        /// <summary>
        /// VM du graphisque venant de la CAS
        /// </summary>
        public PieChartViewModel CASChartVM
        {
            get { return _cASChartVM; }
            set
            {
                _cASChartVM = value;
                OnPropertyChanged("CASChartVM");
            }
        }

        /// <summary>
        /// VM de l'accordion DOAC
        /// </summary>
        public AccordionViewModel DoAcVM { get; set; }

        /// <summary>
        /// Backing field for the DoAc list; GoDetail reads its ListSource to find the selected
        /// entry.
        /// </summary>
        private CustomListViewModel _doAcListVM;

        /// <summary>
        /// VM de la liste du DOAC
        /// </summary>
        public CustomListViewModel DoAcListVM
        {
            get { return _doAcListVM; }
            set
            {
                _doAcListVM = value;
                OnPropertyChanged("DoAcListVM");
            }
        }

        // Service qui gère les appels des requêtes pour la page MCO
        private MCOService service;

        /// <summary>
        /// The service must exist before the Init calls, because each one reads its data from it.
        /// ListAccordion receives the accordions in call order: CAS, DoAc, Seances,
        /// Hospitalisation.
        /// </summary>
        public MCOMotifViewModel() : base("MCO")
        {
            service = new MCOService();

            InitCASAccordion();
            InitDoacAccordion();
            InitSeancesAccordion();
            InitHospitalisationAccordion();
        }

        private void InitCASAccordion()
        {
            // Unlike the other accordions, this one is built with an object initializer. Its
            // information command shows a fixed explanatory text instead of navigating.
            CASVM = new AccordionViewModel(this, "MCO")
            {
                HeaderTitle = "Catégories d'activités de soins (CAS)",
                Subtitle = "Répartition du nombre de séjours (en %)",
                HasInformation = true,
                UCIcon = StaticStyle.SejourButton.ImageOn,
                InformationCommand = new RelayCommand(() =>
                {
                    string text = "Catégories d’activités de soins (CAS) - 7 groupes basés sur le 3ème caractère du GHM et la durée de séjour  : chirurgie (GHM en C) ambulatoire, chirurgie non ambulatoire,  séjours sans acte classant (GHM en M ou Z) sans nuitée, séjours sans acte classant avec nuitée(s), obstétrique mère (CM14), obstétrique enfant (CM15), techniques peu invasives (GHM en K)";
                    // The alert's Task is not awaited, so the command returns as soon as the alert
                    // has been requested.
                    App.Current.MainPage.DisplayAlert("Information", text, "OK");
                })
            };
            // The accordion is registered before its chart is created; the chart view model only
            // receives the accordion as its owner.
            ListAccordion.Add(CASVM);

            CASChartVM = new PieChartViewModel(CASVM);
            // The CAS data is fetched synchronously during construction, and ConvertFromCAS turns
            // it into the chart's slices.
            CASChartVM.ConvertFromCAS(service.GetCAS());
        }

        private void InitDoacAccordion()
        {

            // The DoAc rows are fetched before the accordion exists, so a failing service call
            // stops construction before anything is added to ListAccordion.
            List<QUOIDoAc> listDoAc = service.GetDoAc();
            // This is the only accordion here that sets IsContentVisible, and it sets it to false.
            DoAcVM = new AccordionViewModel(this, "MCO")
            {
                InformationCommand = new RelayCommand(() =>
                {
                    // Unlike the CAS and Seances accordions, the information action opens a page
                    // listing the domain codes instead of an alert.
                    this.GoInformation();
                }),
                IsContentVisible = false,
                HeaderTitle = "Domaine d'activité (DoAc)",
                Subtitle = "Les 10 domaines d'activité les plus fréquents en nombre de séjours",
                HasInformation = true,
                UCIcon = StaticStyle.SejourButton.ImageOn
            };

            DoAcListVM = new CustomListViewModel(DoAcVM);
            // The list must be filled before ItemSelectedCommand is attached, because GoDetail
            // searches ListSource for the selected code.
            DoAcListVM.ConvertFromDOAC(listDoAc);

            // The command receives a code string, not the row, and GoDetail resolves it back to a
            // row.
            DoAcListVM.ItemSelectedCommand = new RelayCommand<string>(obj =>
            { this.GoDetail(obj); });

            ListAccordion.Add(DoAcVM);
        }

        /// <summary>
        /// Méthode appelée sur le click des éléments de la liste du DOAC. Va chercher le détail pour la page suivante (MCODetail)
        /// </summary>
        /// <param name="code"></param>
        private void GoDetail(string code)
        {
            // If several rows share the code, the first match is used. If none match, item is null
            // and the next lines throw a NullReferenceException.
            var item = DoAcListVM.ListSource.Where(e => e.Code == code).FirstOrDefault();

            MCODetailViewModel detailVM = new MCODetailViewModel();
            detailVM.Code = item.Code;
            detailVM.Title = item.Libelle;
            // Only the code and label come from the selected row; the description is the same
            // fixed text for every domain.
            detailVM.Description = "Les 5 racines de GHM les plus fréquentes du domaine d'activité en nombre de séjours (en %)";

            // The push is not awaited, and the detail page receives its view model through
            // BindingContext rather than through a constructor argument.
            App.Current.MainPage.Navigation.PushAsync(new MCODetail()
            {
                BindingContext = detailVM
            });

        }

        private void GoInformation()
        {
            // The code/description pairs are hard-coded here and rebuilt on every click of the
            // information button.
            List<ElementList> liste = new List<ElementList>
                {
                    new ElementList {Code = "D01", Description = "Digestif"},
                    new ElementList {Code = "D02", Description = "Orthopédie traumatologie"},
                    new ElementList {Code = "D03", Description = "Traumatismes multiples ou complexes graves"},
                    new ElementList {Code = "D04", Description = "Rhumatologie"},
                    new ElementList
                    {
                        Code = "D05",
                        Description = "Système nerveux (hors cathétérismes vasculaires diagnostiques et interventionnels)"
                    },
                    new ElementList {Code = "D06", Description = "Cathétérismes vasculaires diagnostiques et interventionnels"},
                    new ElementList
                    {
                        Code = "D07",
                        Description =
                            "Cardio-vasculaire (hors cathétérismes vasculaires diagnostiques et interventionnels)"
                    },
                    new ElementList {Code = "D09", Description = "Pneumologie"},
                    new ElementList {Code = "D10", Description = "ORL, Stomatologie"},
                    new ElementList {Code = "D11", Description = "Ophtalmologie"},
                    new ElementList {Code = "D12", Description = "Gynécologie - sein"},
                    new ElementList {Code = "D13", Description = "Obstétrique"},
                    new ElementList {Code = "D14", Description = "Nouveau-nés et période périnatale"},
                    new ElementList {Code = "D15", Description = "Uro-néphrologie et génital "},
                    new ElementList {Code = "D16", Description = "Hématologie"},
                    new ElementList {Code = "D17", Description = "Chimiothérapie, radiothérapie, hors séances"},
                    new ElementList {Code = "D18", Description = "Maladies infectieuses (dont VIH)"},
                    new ElementList {Code = "D19", Description = "Endocrinologie"},
                    new ElementList {Code = "D20", Description = "Tissu cutané et tissu sous-cutané"},
                    new ElementList {Code = "D21", Description = "Brûlures"},
                    new ElementList {Code = "D22", Description = "Psychiatrie"},
                    new ElementList {Code = "D23", Description = "Toxicologie, Intoxications, Alcool"},
                    new ElementList {Code = "D24", Description = "Douleurs chroniques, Soins palliatifs"},
                    new ElementList {Code = "D25", Description = "Transplant. d'organes"},
                    new ElementList
                    {
                        Code = "D26",
                        Description = "Activités inter spécialités, suivi thérapeutique d'affections connues"
                    }
                };

            // The list is wrapped in an ObservableCollection so the information page can bind to
            // it directly.
            InformationTypeListViewModel informationVM = new InformationTypeListViewModel
            {
                Activities = new ObservableCollection<ElementList>(liste),
                Header = " Domaines d'activité"
            };

            App.Current.MainPage.Navigation.PushAsync(new InformationPageTypeList(informationVM));
        }

        private void InitSeancesAccordion()
        {
            // Built with property setters rather than an initializer; SubtitleIsVisible is turned
            // on, but no Subtitle is assigned here.
            SeancesVM = new AccordionViewModel(this, "MCO");
            SeancesVM.HeaderTitle = "Séances";
            SeancesVM.HasInformation = true;
            SeancesVM.SubtitleIsVisible = true;

            SeancesVM.InformationCommand = new RelayCommand(() =>
            {

                string text = "Les séances sont déclinées par grand type : Dialyse en centre (séances de la CM 28), Dialyse hors centre (forfaits D), Radiothérapie (secteur ex-DG seulement, séances de la CM 28), Chimiothérapie (séances de la CM 28), Autres séances (séances de la CM 28 : aphérères sanguines, oxygénothérapie et caissons hyperbare).";
                App.Current.MainPage.DisplayAlert("Information", text, "OK");
            });

            // The toggle is tied to SeancesVM. Image1 and LabelOn pair with the patient count and
            // Image2 and LabelOff with the session count, and Status starts true.
            SeancesToggle = new ToggleButtonElement(SeancesVM);
            SeancesToggle.Image1 = StaticStyle.MCOMotifsSeancesPatientButton;
            SeancesToggle.Image2 = StaticStyle.SeanceButton;
            SeancesToggle.LabelOn = "Nombre de patients (en milliers)";
            SeancesToggle.LabelOff = "Nombre de séances/forfaits (en millions)";
            SeancesToggle.Status = true;

            SeancesListVM = new CustomListViewModel(SeancesVM);
            // SeancesVM.UniteCompte is read once at this moment, after the toggle's status has
            // been set, and is passed to the conversion with the service data.
            SeancesListVM.ConvertFromSeances(service.GetSeance(), SeancesVM.UniteCompte);

            ListAccordion.Add(SeancesVM);
        }

        private void InitHospitalisationAccordion()
        {
            // This accordion has no information action and no subtitle. Its list is filled before
            // the toggle's images and labels are assigned.
            HospitalisationVM = new AccordionViewModel(this, "MCO");
            HospitalisationVM.HeaderTitle = "Type d'hospitalisation";
            HospitalisationToggle = new ToggleButtonElement(HospitalisationVM);
            HospitalisationListVM = new CustomListViewModel(HospitalisationVM);
            // Both display formats are Million, matching the toggle labels that read "en millions"
            // for patients and stays.
            HospitalisationListVM.ConvertFromTypeHospitalisation(service.GetTypeHospitalisation(), CustomListViewElement.FormatAffichageEnum.Million, CustomListViewElement.FormatAffichageEnum.Million);
            HospitalisationToggle.Image1 = StaticStyle.PatientButton;
            HospitalisationToggle.Image2 = StaticStyle.SejourButton;
            HospitalisationToggle.LabelOn = "Nombre de patients (en millions)";
            HospitalisationToggle.LabelOff = "Nombre de séjours (en millions)";
            HospitalisationToggle.Status = true;

            // Added last, so it is the final entry in ListAccordion.
            ListAccordion.Add(HospitalisationVM);
        }


    }
}
