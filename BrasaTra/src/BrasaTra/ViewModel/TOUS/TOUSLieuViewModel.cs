/*
 * Tab view model for the "TOUS" location data. It builds two accordion view models, one for the
 * patient's region and one for legal status, and adds them to ListAccordion in that order. The
 * region accordion feeds a MapViewModel whose items come from the service's region data. The
 * legal-status accordion feeds a CustomListViewModel whose source dictionary holds one bar list
 * for each counting unit.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.Service;
using BrasaTra.ViewModel.Composant;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.HAD;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using ListElement = BrasaTra.ListElement;
using BrasaTra.Utilities;
using System.Collections.ObjectModel;

namespace BrasaTra.ViewModel.TOUS
{
    public class TOUSLieuViewModel : TabPageViewModel
    {
        MapViewModel _mapVM;
        AccordionViewModel _regionVM;
        AccordionViewModel _statutJuridiqueVM;
        CustomListViewModel _statutListVM;
        ListElement.ToggleButtonElement _statutToggle;
        

        public MapViewModel MapVM
        {
            get => _mapVM;
            set 
            { 
                _mapVM = value;
                OnPropertyChanged(nameof(MapVM));
            }
        } 
        public AccordionViewModel RegionVM
        {

            get => _regionVM;
            set
            {
                _regionVM = value;
                OnPropertyChanged(nameof(RegionVM));
            }

        }
        public AccordionViewModel StatutJuridiqueVM
        {

            get => _statutJuridiqueVM;
            set
            {
                _statutJuridiqueVM = value;
                OnPropertyChanged(nameof(StatutJuridiqueVM));
            }

        }

        public CustomListViewModel StatutListVM
        {
            get => _statutListVM;
            set
            {
                _statutListVM = value;
                OnPropertyChanged(nameof(StatutListVM));
            }

        }
        public ListElement.ToggleButtonElement StatutToggle
        {
            get => _statutToggle;
            set
            {
                _statutToggle = value;
                OnPropertyChanged(nameof(StatutToggle));
            }
        }
        public TOUSService service { get; set; }
        public TOUSLieuViewModel() :base("TOUS")
        {
            try
            {
                // The service must exist before both Init methods, which query it. The accordions
                // join ListAccordion only after both are built, so a failure in either one leaves
                // neither in the list.
                service = new TOUSService();
                InitRegionAccordion();
                InitStatutJuridiqueAccordion();
                ListAccordion.Add(RegionVM);
                ListAccordion.Add(StatutJuridiqueVM);

            }
            catch (Exception e)
            {
                ErrorLogger.ErrorLogg(e);
            }
        }
        private void InitRegionAccordion()
        {
            // The accordion receives this tab and the "TOUS" code; its Subtitle gives the map
            // values as patients per 1,000 inhabitants.
            RegionVM = new AccordionViewModel(this,"TOUS");
            RegionVM.HeaderTitle = "Région du patient";
            RegionVM.UCIcon = StaticStyle.PatientButton.ImageOn;
            RegionVM.UniteCompte = UniteCompteEnum.TOUSLieuxRegion;
            RegionVM.Subtitle = "Taux d'hospitalisation par région - nombre de patients pour 1 000 habitants";
            MapVM = new MapViewModel(RegionVM);
            MapVM.ItemSource = RegionUtilities.ConvertOURegionRegionData(service.GetRegion());

            MapVM.LabelTauxRecoursBrut = "Taux d'hospitalisation";

        }
        private void InitStatutJuridiqueAccordion()
        {
            // UniteCompte Patient matches the key of the list that ConvertDataToDictionary shows
            // first.
            StatutJuridiqueVM = new AccordionViewModel(this, "TOUS")
            {
                HeaderTitle = "Statut juridique",
                Subtitle = "Nombre de patients (en millions)",
                UCIcon = StaticStyle.PatientButton.ImageOn,
                UniteCompte = UniteCompteEnum.Patient
            };
            StatutListVM = new CustomListViewModel(StatutJuridiqueVM);
            StatutListVM.SourceDataDictionary = ConvertDataToDictionary(service.GetStatutJuridique());
        }
        /// <summary>
        /// Builds two bar lists from the same rows, keyed Patient and Etablissement, and makes the
        /// patient list the one shown first. Each bar is scaled to its column's maximum: value /
        /// max * (ScreenWidth * 0.75). Example: patient counts 2, 4 and 8 with ScreenWidth 400 give
        /// max 8 and bar widths 75, 150 and 300, so the largest row spans three quarters of the
        /// screen.
        /// </summary>
        private Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> ConvertDataToDictionary(List<OUStatutJuridique> list)
        {
            Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> dic =
                   new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();
            // Because max is a double, each division below is floating-point. Max throws
            // InvalidOperationException on an empty list, and the constructor's catch logs it.
            double max = list.Select(e => e.NbrEtablissement.Courant).Max();
            double maxP = list.Select(e => e.NbrPatients.Courant).Max();
            var ls = new ObservableCollection<CustomListViewElement>();
            var lsP = new ObservableCollection<CustomListViewElement>();

            foreach (var item in list)
            {
                ls.Add(new CustomListViewElement()
                {
                    Libelle = item.Statut,
                    Value = item.NbrEtablissement.Courant,
                    Format = "{0}",
                    BarWidth = item.NbrEtablissement.Courant / max * (App.ScreenWidth * 0.75)

                });
                lsP.Add(new CustomListViewElement()
                {
                    Libelle = item.Statut,
                    Value = item.NbrPatients.Courant,
                    Format = "{0}",
                    BarWidth = item.NbrPatients.Courant / maxP * (App.ScreenWidth * 0.75)

                });

            }
            dic.Add(UniteCompteEnum.Patient, lsP);
            dic.Add(UniteCompteEnum.Etablissement, ls);
            // Sets ListSource on the StatutListVM that InitStatutJuridiqueAccordion assigns just
            // before calling this method, so that view model must be created first.
            StatutListVM.ListSource = lsP;
            return dic;
        }
    }
}
