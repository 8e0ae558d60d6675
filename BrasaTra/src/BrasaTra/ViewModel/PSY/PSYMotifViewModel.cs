/*
 * Builds the three accordion sections of the psychiatry reason tab: main diagnosis in full-time
 * hospitalisation, main diagnosis in outpatient care, and hospitalisation type. Each section pairs
 * an AccordionViewModel, a ToggleButtonElement that switches between two count units, and a
 * CustomListViewModel. That list view model receives a dictionary of bar rows keyed by
 * UniteCompteEnum. The constructor fetches all data from PSYService, builds the three sections in
 * a set order and then adds them to the inherited ListAccordion. The two diagnosis sections share
 * ConvertListFromDiag and DiagInformation.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.View.Pages;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace BrasaTra.ViewModel.PSY
{
    /// <summary>
    /// The tab is created with the "PSY" key. Each section's list view model receives one row
    /// collection per count unit, prepared up front.
    /// </summary>
    public class PSYMotifViewModel : TabPageViewModel
    {
        public PSYService service { get; set; }
        private AccordionViewModel _typehospiVM;
        private CustomListViewModel _typeHospiListVM;
        private ToggleButtonElement _typeHospiToggle;
        private AccordionViewModel _diagHCVM;
        private CustomListViewModel diagHCListVM;
        private ToggleButtonElement _diagHCToggle;
        private AccordionViewModel _diagAmbuVM;
        private CustomListViewModel diagAmbuListVM;
        private ToggleButtonElement _diagAmbuToggle;

        public AccordionViewModel TypeHospitalisationVM { get => _typehospiVM; set { _typehospiVM = value; OnPropertyChanged("TypeHospitalisationVM"); } }
        public CustomListViewModel TypeHospitalisationListVM { get => _typeHospiListVM; set { _typeHospiListVM = value; OnPropertyChanged("TypeHospitalisationListVM"); } }
        /// <summary>
        /// The three toggle setters raise no PropertyChanged, so a binding only sees the value
        /// present when it first reads the property. All three are assigned during construction.
        /// </summary>
        public ToggleButtonElement TypeHospitalisationToggle { get => _typeHospiToggle; set { _typeHospiToggle = value; } }
        public AccordionViewModel DiagHCVM { get => _diagHCVM; set { _diagHCVM = value; OnPropertyChanged("DiagHCVM"); } }
        public CustomListViewModel DiagHCListVM { get => diagHCListVM; set { diagHCListVM = value; OnPropertyChanged("DiagHCListVM"); } }
        public ToggleButtonElement DiagHCToggle { get => _diagHCToggle; set { _diagHCToggle = value; } }
        public AccordionViewModel DiagAmbuVM { get => _diagAmbuVM; set { _diagAmbuVM = value; OnPropertyChanged("DiagAmbuVM"); } }
        public CustomListViewModel DiagAmbuListVM { get => diagAmbuListVM; set { diagAmbuListVM = value; OnPropertyChanged("DiagAmbuListVM"); } }
        public ToggleButtonElement DiagAmbuToggle { get => _diagAmbuToggle; set { _diagAmbuToggle = value; } }

        public PSYMotifViewModel() : base("PSY")
        {
            // The service has to exist before the Init methods run, because each one queries it.
            service = new PSYService();
            // The order matters. InitDiagHC runs while DiagAmbuListVM is still null, so its
            // ConvertListFromDiag call skips the ListSource block. InitDiagAmbu runs after
            // DiagHCVM exists, so its call fills DiagAmbuListVM.ListSource. Swapping the two would
            // leave DiagHCVM null during the outpatient conversion, and that block would be
            // skipped.
            InitDiagHC();
            InitDiagAmbu();
            InitTypeHospitalisationAccordion();
            // ListAccordion receives the sections in this order (full-time, outpatient, type),
            // which differs from the order they were built in.
            ListAccordion.Add(DiagHCVM);
            ListAccordion.Add(DiagAmbuVM);
            ListAccordion.Add(TypeHospitalisationVM);
        }

        private void InitDiagAmbu()
        {
            // The subtitle count is the number of rows returned here; 10 rows gives "Les 10
            // catégories ...".
            List<QUOIDiag> listDiag = service.GetDiagnosticAmbulatoire();
            DiagAmbuVM = new AccordionViewModel(this, "PSY")
            {
                HeaderTitle = "Diagnostic principal - ambulatoire",
                Subtitle =
                $"Les {listDiag.Count} catégories CIM10 de diagnostics principaux les plus fréquentes",
                HasInformation = true,
                IsUCIconVisible = false,
                InformationCommand = new RelayCommand(() =>
                {
                    DiagInformation();
                })
            };
            // Toggle on shows patients in thousands and toggle off shows the share of acts in
            // percent. Status true starts it on the patient side.
            DiagAmbuToggle = new ToggleButtonElement(DiagAmbuVM);
            DiagAmbuToggle.Image1 = StaticStyle.PatientPSYMotifAmbuButton;
            DiagAmbuToggle.Image2 = StaticStyle.ActeButton;
            DiagAmbuToggle.LabelOn = "Nombre de patients (en milliers)";
            DiagAmbuToggle.LabelOff = "Répartition du nombre d'actes (en %)";
            DiagAmbuToggle.Status = true;
            

            DiagAmbuListVM = new CustomListViewModel(DiagAmbuVM);
            // DiagAmbuListVM is already assigned at this point, which lets ConvertListFromDiag see
            // it and seed its ListSource from these outpatient rows.
            DiagAmbuListVM.SourceDataDictionary = ConvertListFromDiag(listDiag);
        }

        /// <summary>
        /// Both diagnosis accordions call this from their information command. It builds a fixed
        /// list of category codes with descriptions and shows it on a new page.
        /// </summary>
        private void DiagInformation()
        {
            List<ElementList> lElement = new List<ElementList>();
            lElement.Add(new ElementList() { Code = "F0", Description = "Troubles mentaux organiques, y compris les troubles symptomatiques" });
            lElement.Add(new ElementList() { Code = "F1", Description = "Troubles mentaux et du comportement liés à l'utilisation de substances psycho-actives" });
            lElement.Add(new ElementList() { Code = "F2", Description = "Schizophrénie, troubles schizotypiques et troubles délirants" });
            lElement.Add(new ElementList() { Code = "F3", Description = "Troubles de l'humeur (affectifs)" });
            lElement.Add(new ElementList() { Code = "F4", Description = "Troubles névrotiques, troubles liés à des facteurs de stress et troubles somatoformes" });
            lElement.Add(new ElementList() { Code = "F5", Description = "Syndromes comportementaux associés à des perturbations physiologiques et à des facteurs physiques" });
            lElement.Add(new ElementList() { Code = "F6", Description = "Troubles de la personnalité et du comportement chez l'adulte" });
            lElement.Add(new ElementList() { Code = "F7", Description = "Retard mental" });
            lElement.Add(new ElementList() { Code = "F8", Description = "Troubles du développement psychologique" });
            lElement.Add(new ElementList() { Code = "F9", Description = "Troubles du comportement et troubles emotionnels" });
            lElement.Add(new ElementList() { Code = "R4", Description = "Symptômes et signes relatifs à la connaissance, la perception, l'humeur, le comportement, le langage et la voix" });
            InformationTypeListViewModel vm = new InformationTypeListViewModel()
            {
                Activities = new ObservableCollection<ElementList>(lElement),
                Header = $"Liste des catégories CIM10 de diagnostics principaux :"
            };
            // PushAsync is not awaited, so the method returns as soon as the navigation starts.
            Application.Current.MainPage.Navigation.PushAsync(new InformationPageTypeList(vm));
 
        }

        /// <summary>
        /// Same layout as the outpatient section, except that toggle off shows the share of days
        /// rather than acts.
        /// </summary>
        private void InitDiagHC()
        {
            List<QUOIDiag> listDiag = service.GetDiagnosticPrincipalHC();
            DiagHCVM = new AccordionViewModel(this, "PSY")
            {
                HeaderTitle = "Diagnostic principal - hospitalisation à temps complet",
                Subtitle =
                $"Les {listDiag.Count} catégories CIM10 de diagnostics principaux les plus fréquentes",
                HasInformation = true,
                IsUCIconVisible = false,
                InformationCommand = new RelayCommand(() =>
                {
                    DiagInformation();
                })
            };
            DiagHCToggle = new ToggleButtonElement(DiagHCVM);
            DiagHCToggle.Image1 = StaticStyle.PatientButton;
            DiagHCToggle.Image2 = StaticStyle.JourneeButton;
            DiagHCToggle.LabelOn = "Nombre de patients (en milliers)";
            DiagHCToggle.LabelOff = "Répartition du nombre de journées (en %)";
            DiagHCToggle.Status = true;

            DiagHCListVM = new CustomListViewModel(DiagHCVM);
            DiagHCListVM.SourceDataDictionary = ConvertListFromDiag(listDiag);
        }

        /// <summary>
        /// Turns diagnosis rows into two bar-row collections, one for day or act shares and one for
        /// patient counts. Bar widths are measured against 75% of App.ScreenWidth.
        /// </summary>
        private Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> ConvertListFromDiag(List<QUOIDiag> list)
        {
            double totalJourneesActes = list.Select(e => e.NbrJourneesActes.Courant).Sum();
            // Max throws InvalidOperationException on an empty list. If every day/act count is
            // zero, the total is 0 and each share becomes NaN.
            double maxPatient = list.Select(e => e.NbrPatients.Courant).Max();
            ObservableCollection<CustomListViewElement> listJournees = new ObservableCollection<CustomListViewElement>();
            ObservableCollection<CustomListViewElement> listPatients = new ObservableCollection<CustomListViewElement>();
            foreach (QUOIDiag diag in list)
            {
                // The value is the row's share of the total, formatted as a percent. The bar is
                // that share of 75% of the screen width, so all bars together span 75%. Example:
                // 300 and 100 days give 75.0 % and 25.0 %, with bars at 0.5625 and 0.1875 of the
                // screen width.
                listJournees.Add(new CustomListViewElement()
                {
                    Libelle = diag.Diagnostic,
                    Value = (diag.NbrJourneesActes.Courant / totalJourneesActes),
                    Format = "{0:P1}",
                    BarWidth = (diag.NbrJourneesActes.Courant / totalJourneesActes) * (App.ScreenWidth * 0.75)
                });
                // The value is divided by 1000 to match the thousands label. The bar is scaled to
                // the largest patient count, so the top diagnosis spans 75% of the screen width
                // and one with half its patients spans 37.5%.
                listPatients.Add(new CustomListViewElement()
                {
                    Libelle = diag.Diagnostic,
                    Value = (diag.NbrPatients.Courant / 1000),
                    Format = "{0:0.0}",
                    BarWidth = (diag.NbrPatients.Courant / maxPatient) * (App.ScreenWidth * 0.75)
                });
            }
            // Journee and Acte map to the same collection, as do Patient and Patient_PSYMotifAmbu.
            // That lets one method serve the day-based full-time section and the act-based
            // outpatient section.
            Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> dico = new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();
            dico.Add(UniteCompteEnum.Journee, listJournees);
            dico.Add(UniteCompteEnum.Acte, listJournees);
            dico.Add(UniteCompteEnum.Patient, listPatients);
            dico.Add(UniteCompteEnum.Patient_PSYMotifAmbu, listPatients);
            // Given the constructor's order, this holds only during InitDiagAmbu's call. The
            // starting unit is read from DiagHCVM, and a new collection holding the matching rows
            // becomes DiagAmbuListVM.ListSource.
            if (DiagAmbuListVM != null && DiagHCVM != null)
            {

                if (DiagHCVM.UniteCompte == UniteCompteEnum.Journee || DiagHCVM.UniteCompte == UniteCompteEnum.Acte)
                {
                    DiagAmbuListVM.ListSource = new ObservableCollection<CustomListViewElement>(listJournees);
                }
                else
                {
                    DiagAmbuListVM.ListSource = new ObservableCollection<CustomListViewElement>(listPatients);
                }
            }

            return dico;
        }
        /// <summary>
        /// This section has no subtitle or information command. Toggle on shows patients in
        /// thousands, toggle off shows days in millions, and it starts on.
        /// </summary>
        private void InitTypeHospitalisationAccordion()
        {
            TypeHospitalisationVM = new AccordionViewModel(this, "PSY");
            TypeHospitalisationVM.HeaderTitle = "Type d'hospitalisation";
            TypeHospitalisationToggle = new ToggleButtonElement(TypeHospitalisationVM);
            TypeHospitalisationToggle.Image2 = StaticStyle.JourneeButton;
            TypeHospitalisationToggle.Image1 = StaticStyle.PatientButton;
            TypeHospitalisationToggle.LabelOff = "Nombre de journées (en millions)";
            TypeHospitalisationToggle.LabelOn = "Nombre de patients (en milliers)";
            TypeHospitalisationToggle.Status = true;

            TypeHospitalisationListVM = new CustomListViewModel(TypeHospitalisationVM);
            TypeHospitalisationListVM.SourceDataDictionary = ConvertListFromHospitalisation( service.GetTypeHospitalisation());
        }

        /// <summary>
        /// Both bars are scaled to their own column's maximum. For example, 2,000,000 and 500,000
        /// days span 75% and 18.75% of the screen width. Days are divided by 1,000,000 for the
        /// millions label. Max throws on an empty list, and only the Journee and Patient keys are
        /// filled.
        /// </summary>
        private Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> ConvertListFromHospitalisation(List<QUOIHospitalisation> list)
        {
            double maxJournee = list.Select(e => e.NbrSejoursJournees.Courant).Max();
            double maxPatient = list.Select(e => e.NbrPatients.Courant).Max();
            ObservableCollection<CustomListViewElement> listJournees = new ObservableCollection<CustomListViewElement>();
            ObservableCollection<CustomListViewElement> listPatients = new ObservableCollection<CustomListViewElement>();
            foreach (QUOIHospitalisation diag in list)
            {
                listJournees.Add(new CustomListViewElement()
                {
                    Libelle = diag.TypeHospitalisation,
                    Value = (diag.NbrSejoursJournees.Courant / 1000000) ,
                    Format = "{0:0.0}",
                    BarWidth = (diag.NbrSejoursJournees.Courant / maxJournee) * (App.ScreenWidth * 0.75)
                }); 
                listPatients.Add(new CustomListViewElement()
                {
                    Libelle = diag.TypeHospitalisation,
                    Value = (diag.NbrPatients.Courant / 1000),
                    Format = "{0:0.0}",
                    BarWidth = (diag.NbrPatients.Courant / maxPatient) * (App.ScreenWidth * 0.75)
                });
            }
            Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> dico = new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();
            dico.Add(UniteCompteEnum.Journee, listJournees);
            dico.Add(UniteCompteEnum.Patient, listPatients);

            return dico;
        }
        
    }
}
