/*
 * Top-level SSR page that takes its location, patient and motif tab view models from App.Locator
 * and opens on the Patients tab. One dictionary of headline figures, keyed by count unit, is built
 * once. The same instance is then assigned to each tab's header, so changing one entry changes it
 * for all three tabs.
 */
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.ViewModel.Base;
using System;
using System.Collections.Generic;

namespace BrasaTra.ViewModel.SSR
{
    public class SSRViewModel : ActivitePageViewModel
    {
        private SSRPatientViewModel _sSRPatientVM;
        private SSRLieuViewModel _sSRLieuVM;
        private SSRMotifViewModel _sSRMotifVM;

        public SSRLieuViewModel SSRLieuVM
        {
            get { return _sSRLieuVM; }
            set { _sSRLieuVM = value; OnPropertyChanged("SSRLieuVM"); }
        }

        public SSRPatientViewModel SSRPatientVM
        {
            get { return _sSRPatientVM; }
            set { _sSRPatientVM = value; OnPropertyChanged("SSRPatientVM"); }
        }

        public SSRMotifViewModel SSRMotifVM
        {
            get { return _sSRMotifVM; }
            set { _sSRMotifVM = value; OnPropertyChanged("SSRMotifVM"); }
        }

        public SSRViewModel()
        {
            try
            {
                TitrePage = "SSR - Année 2018";
                // The values are display strings already formatted with space and comma
                // separators, not numbers to compute with.
                Dictionary<UniteCompteEnum, string> pnChapoValue = new Dictionary<UniteCompteEnum, string>();
                pnChapoValue.Add(UniteCompteEnum.Etablissement, "1 636");
                pnChapoValue.Add(UniteCompteEnum.Patient, "1,0 million");
                pnChapoValue.Add(UniteCompteEnum.Journee, "37,6 millions");
                pnChapoValue.Add(UniteCompteEnum.Sejour, "1,1 million");
                pnChapoValue.Add(UniteCompteEnum.SSRLieuxRegionHTP, "65");
                pnChapoValue.Add(UniteCompteEnum.SSRLieuxRegionHC, "499");

                SSRLieuVM = App.Locator.SSRLieu;
                SSRPatientVM = App.Locator.SSRPatient;
                SSRMotifVM = App.Locator.SSRMotif;

                SSRLieuVM.ChapoVM.ChapoValue = pnChapoValue;
                SSRPatientVM.ChapoVM.ChapoValue = pnChapoValue;
                SSRMotifVM.ChapoVM.ChapoValue = pnChapoValue;

                GoToPage("Patients");
            }
            catch (Exception ex)
            {
                // Any exception during construction is logged and swallowed. The page keeps
                // whatever was set before the failure; for example, if the locator throws, no tab
                // view models are set.
                ErrorLogger.ErrorLogg(ex);
            }
        }
    }
}
