/*
 * Builds the motif tab of the SSR screen as three accordion sections: hospitalisation type with a
 * patients/days toggle, then full-time and part-time major categories. Each section pairs an
 * AccordionViewModel header with a CustomListViewModel filled from an SSRService call. Each
 * section is appended to the inherited ListAccordion, so the order of the constructor's calls is
 * the order of the sections. Selecting a category passes its code to a handler that finds the
 * matching list element and pushes a detail page bound to a new SSRDetailViewModel. Both category
 * sections share one information handler, which pushes a fixed list of categories.
 */
using BrasaTra.BusinessEntity;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.View.Pages;
using BrasaTra.View.Pages.SSR;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.SSR
{
    public class SSRMotifViewModel : TabPageViewModel
    {
        #region SERVICE
        /// <summary>
        /// Created in the constructor and read by each Init method, so it must be assigned before
        /// any of them runs.
        /// </summary>
        private SSRService service;
        #endregion

        #region VARIABLES
        private ObservableCollection<CustomListViewElement> _hospiSejours;
        private ObservableCollection<CustomListViewElement> _hospiPatients;
        private ToggleButtonElement _hospitalisationToggle;
        private CustomListViewModel hospitalisationListVM;
        private CustomListViewModel _cMHCListVM;
        private CustomListViewModel _cMHTPListVM;
        #endregion

        #region PROPERTIES
        public AccordionViewModel HospitalisationVM { get; set; }
        public ToggleButtonElement HospitalisationToggle
        {
            get
            {
                return _hospitalisationToggle;
            }
            set
            {
                _hospitalisationToggle = value;
                OnPropertyChanged("HospitalisationToggle");
            }
        }
        public CustomListViewModel HospitalisationListVM
        {
            get
            {
                return hospitalisationListVM;
            }
            set
            {
                hospitalisationListVM = value;
                OnPropertyChanged("HospitalisationListVM");
            }
        }
        public AccordionViewModel CMHCVM { get; set; }
        public CustomListViewModel CMHCListVM
        {
            get
            {
                return _cMHCListVM;
            }
            set
            {
                _cMHCListVM = value;
                OnPropertyChanged("CMHCListVM");
            }
        }

        public AccordionViewModel CMHTPVM { get; set; }
        public CustomListViewModel CMHTPListVM
        {
            get
            {
                return _cMHTPListVM;
            }
            set
            {
                _cMHTPListVM = value;
                OnPropertyChanged("CMHTPListVM");
            }
        }
        #endregion


        public SSRMotifViewModel() : base("SSR")
        {
            service = new SSRService();

            // Sections are added to ListAccordion in this order: hospitalisation, full-time
            // categories, part-time categories. Reordering these calls reorders the tab.
            InitHospitalisationAccordion();
            InitCMHCAccordion();
            InitCMHTPAccordion();
        }

        /// <summary>
        /// Fetches full-time category rows and wraps them in a header whose unit is days and whose
        /// info button opens CMHCInformation. It then converts the rows into list elements and
        /// wires item selection to GoDetailHC by code.
        /// </summary>
        private void InitCMHCAccordion()
        {
            List<QUOICM> listCMHC = service.GetCMHC();
            this.CMHCVM = new AccordionViewModel(this, "SSR")
            {
                HeaderTitle = "Catégorie Majeure (CM) - hospitalisation à temps complet",
                Subtitle = "Les 10 catégories majeures les plus fréquentes en nombre de journées",
                UCIcon = StaticStyle.JourneeButton.ImageOn,
                UniteCompte = UniteCompteEnum.Journee,
                HasInformation = true,
                InformationCommand = new RelayCommand(() => CMHCInformation())
            };
            this.CMHCListVM = new CustomListViewModel(CMHCVM);
            this.CMHCListVM.ConvertFromCM(listCMHC);
            // The selected item's code string is the command parameter, and GoDetailHC resolves it
            // back to an element of this same list.
            this.CMHCListVM.ItemSelectedCommand = new RelayCommand<string>((string obj) => GoDetailHC(obj));
            this.ListAccordion.Add(CMHCVM);
        }

        /// <summary>
        /// Builds a fixed list of 16 category codes with descriptions, whose codes are not
        /// consecutive, and pushes it as an information page. No service call is made, so the list
        /// changes only when this code does.
        /// </summary>
        private void CMHCInformation()
        {
            List<ElementList> list = new List<ElementList>();
            list.Add(new ElementList() { Code = "1", Description = "Affections du système nerveux" });
            list.Add(new ElementList() { Code = "2", Description = "Affections de l’œil" });
            list.Add(new ElementList() { Code = "3", Description = "Affections des oreilles, du nez, de la gorge, de la bouche et des dents" });
            list.Add(new ElementList() { Code = "4", Description = "Affections de l'appareil respiratoire" });
            list.Add(new ElementList() { Code = "5", Description = "Affections de l'appareil circulatoire" });
            list.Add(new ElementList() { Code = "6", Description = "Affections des organes digestifs" });
            list.Add(new ElementList() { Code = "8", Description = "Affections et traumatismes du système ostéoarticulaire" });
            list.Add(new ElementList() { Code = "9", Description = "Affections de la peau, des tissus sous-cutanés et des seins" });
            list.Add(new ElementList() { Code = "10", Description = "Affections endocriniennes, métaboliques et nutritionnelles" });
            list.Add(new ElementList() { Code = "11", Description = "Affections de l’appareil génito-urinaire" });
            list.Add(new ElementList() { Code = "16", Description = "Affections du sang, des organes hématopoïétiques, du système immunitaire, et tumeurs malignes de siège imprécis ou diffus" });
            list.Add(new ElementList() { Code = "18", Description = "Certaines maladies infectieuses, virales ou parasitaires" });
            list.Add(new ElementList() { Code = "19", Description = "Troubles mentaux et du comportement" });
            list.Add(new ElementList() { Code = "23", Description = "Autres motifs de recours aux services de santé" });
            list.Add(new ElementList() { Code = "27", Description = "Posttransplantation d'organe" });
            list.Add(new ElementList() { Code = "90", Description = "Erreurs et recueils inclassables" });

            // The page receives the items as an ObservableCollection built from the local list,
            // together with the header text shown above them.
            InformationTypeListViewModel informationType = new InformationTypeListViewModel() { Activities = new ObservableCollection<ElementList>(list), Header = "Liste des catégories majeures :" };
            Application.Current.MainPage.Navigation.PushAsync(new InformationPageTypeList(informationType));
        }

        /// <summary>
        /// Opens the detail page for a full-time category. A null code does nothing. Otherwise the
        /// matching element supplies the code and label, and the detail view model is created with
        /// TypeSSRDetail.HC, where GoDetailHTP uses HTP.
        /// </summary>
        private void GoDetailHC(string code)
        {
            if (code != null)
            {
                // Matches on Code equality, so if two elements share a code, the first one in
                // ListSource wins.
                CustomListViewElement selectedHc = CMHCListVM.ListSource.Where(e => e.Code == code).FirstOrDefault();

                SSRDetailViewModel detailVM = new SSRDetailViewModel(TypeSSRDetail.HC);
                detailVM.Code = selectedHc.Code;
                detailVM.Title = selectedHc.Libelle;
                detailVM.Description = "Les 5 racines les plus fréquentes pour la catégorie majeure en nombre de journées";

                // The detail view model is set as the page's BindingContext before the push, with
                // Code, Title and Description already filled in above.
                Application.Current.MainPage.Navigation.PushAsync(
                     new SSRDetail
                     {
                         BindingContext = detailVM
                     });
            }
        }

        /// <summary>
        /// Does the same steps as InitCMHCAccordion for part-time data from GetCMHTP, with
        /// selection routed to GoDetailHTP.
        /// </summary>
        private void InitCMHTPAccordion()
        {
            List<QUOICM> listCMHTP = service.GetCMHTP();
            this.CMHTPVM = new AccordionViewModel(this, "SSR")
            {
                HeaderTitle = "Catégorie Majeure (CM) - hospitalisation à temps partiel",
                Subtitle = "Les 10 catégories majeures les plus fréquentes en nombre de journées",
                UCIcon = StaticStyle.JourneeButton.ImageOn,
                HasInformation = true,
                UniteCompte = UniteCompteEnum.Journee,
                InformationCommand = new RelayCommand(() => CMHCInformation())
            };
            this.CMHTPListVM = new CustomListViewModel(CMHTPVM);
            this.CMHTPListVM.ConvertFromCM(listCMHTP);
            this.CMHTPListVM.ItemSelectedCommand = new RelayCommand<string>((string obj) => GoDetailHTP(obj));
            this.ListAccordion.Add(CMHTPVM);
        }

        /// <summary>
        /// Same steps as GoDetailHC, but looks the code up in CMHTPListVM and creates the detail
        /// view model with TypeSSRDetail.HTP.
        /// </summary>
        private void GoDetailHTP(string code)
        {
            if (code != null)
            {
                CustomListViewElement selectedHtp = CMHTPListVM.ListSource.Where(e => e.Code == code).FirstOrDefault();

                SSRDetailViewModel detailVM = new SSRDetailViewModel(TypeSSRDetail.HTP);
                detailVM.Code = selectedHtp.Code;
                detailVM.Title = selectedHtp.Libelle;
                detailVM.Description = "Les 5 racines les plus fréquentes pour la catégorie majeure en nombre de journées.";

                Application.Current.MainPage.Navigation.PushAsync(
                     new SSRDetail
                     {
                         BindingContext = detailVM
                     });
            }
        }

        /// <summary>
        /// The first section has a header with no subtitle or unit, a toggle between patient and
        /// day figures, and a list built from GetTypeHospitalisation.
        /// </summary>
        private void InitHospitalisationAccordion()
        {
            this.HospitalisationVM = new AccordionViewModel(this, "SSR");
            this.HospitalisationVM.HeaderTitle = "Type d'hospitalisation";
            this.HospitalisationToggle = new ToggleButtonElement(HospitalisationVM);
            this.HospitalisationToggle.Image1 = StaticStyle.PatientButton;
            this.HospitalisationToggle.Image2 = StaticStyle.JourneeButton;
            this.HospitalisationToggle.Status = true;
            this.HospitalisationToggle.LabelOn = "Nombre de patients (en milliers)";
            this.HospitalisationToggle.LabelOff = "Nombre de journées (en millions)";

            this.HospitalisationListVM = new CustomListViewModel(HospitalisationVM);
            // The two display formats are passed in the same order as the toggle's labels:
            // thousands for patients, millions for days.
            this.HospitalisationListVM.ConvertFromTypeHospitalisation(service.GetTypeHospitalisation(), CustomListViewElement.FormatAffichageEnum.Millier, CustomListViewElement.FormatAffichageEnum.Million);

            // The constructor calls this method first, so this section is the first accordion in
            // ListAccordion.
            this.ListAccordion.Add(HospitalisationVM);
        }
    }
}
