/*
 * Exposes SSR data tables through one SSR object created with the service. Each public getter
 * passes straight through to an SSR method and returns its list unchanged. Three targets have
 * different names: GetClasseAge calls GetQUI, and GetRacinesHC and GetRacinesHTP call GetRacineHC
 * and GetRacineHTP.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Concrete;
using System.Collections.Generic;

namespace BrasaTra.Service
{
    public class SSRService
    {
        /// <summary>
        /// Set in the constructor and never replaced, so every getter of one service reads through
        /// the same SSR object.
        /// </summary>
        SSR ssr = null;

        public SSRService()
        {
            ssr = new SSR();
        }

        /// <summary>
        /// Calls all twelve getters in turn and discards every result, so its only effect is
        /// whatever those calls do inside SSR.
        /// </summary>
        public void GetAll()
        {
            GetModeEntree();
            GetModeSortie();
            GetRegionHC();
            GetRegionHTP();
            GetSecteurFinancement();
            GetStatutJuridique();
            GetClasseAge();
            GetCMHC();
            GetCMHTP();
            GetTypeHospitalisation();
            GetRacinesHC();
            GetRacinesHTP();
        }

        #region Structure Data SSR
        public List<OUMode> GetModeEntree()
        {
            return ssr.GetModeEntree();
        }

        public List<OUMode> GetModeSortie()
        {
            return ssr.GetModeSortie();
        }

        public List<OURegion> GetRegionHC()
        {
            return ssr.GetRegionHC();
        }

        public List<OURegion> GetRegionHTP()
        {
            return ssr.GetRegionHTP();
        }

        public List<OUSecteurFinancement> GetSecteurFinancement()
        {
            return ssr.GetSecteurFinancement();
        }

        public List<OUStatutJuridique> GetStatutJuridique()
        {
            return ssr.GetStatutJuridique();
        }

        public List<QUIClasseAge> GetClasseAge()
        {
            return ssr.GetQUI();
        }

        public List<QUOICM> GetCMHC()
        {
            return ssr.GetCMHC();
        }

        public List<QUOICM> GetCMHTP()
        {
            return ssr.GetCMHTP();
        }

        public List<QUOIHospitalisation> GetTypeHospitalisation()
        {
            return ssr.GetTypeHospitalisation();
        }

        public List<QUOIRacinesH> GetRacinesHC()
        {
            return ssr.GetRacineHC();
        }

        public List<QUOIRacinesH> GetRacinesHTP()
        {
            return ssr.GetRacineHTP();
        }
        #endregion
    }
}
