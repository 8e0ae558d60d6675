/*
 * Exposes PSY data tables through one PSY object created with the service. Each public getter
 * passes straight through to the matching PSY method and returns its list unchanged. GetClasseAge
 * is the only getter whose target has a different name, GetQUI.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Concrete;
using System.Collections.Generic;

namespace BrasaTra.Service
{
    public class PSYService
    {
        /// <summary>
        /// Set in the constructor and never replaced, so every getter of one service reads through
        /// the same PSY object.
        /// </summary>
        PSY psy = null;

        public PSYService()
        {          
            psy = new PSY();
        }

        /// <summary>
        /// Calls all eleven getters in turn and discards every result, so its only effect is
        /// whatever those calls do inside PSY.
        /// </summary>
        public void GetAll()
        {
            GetDiagnosticAmbulatoire();
            GetDiagnosticPrincipalHC();
            GetModeEntree();
            GetModeSortie();
            GetClasseAge();
            GetRegionAmbulatoire();
            GetRegionTC();
            GetRegionTP();
            GetSecteurFinancement();
            GetStatutJuridique();
            GetTypeHospitalisation();
        }

        #region Structure Data PSY

        public List<QUOIDiag> GetDiagnosticAmbulatoire()
        {
            return psy.GetDiagnosticAmbulatoire();
        }

        public List<QUOIDiag> GetDiagnosticPrincipalHC()
        {
            return psy.GetDiagnosticPrincipalHC();
        }

        public List<OUMode> GetModeEntree()
        {
            return psy.GetModeEntree();
        }

        public List<OUMode> GetModeSortie()
        {
            return psy.GetModeSortie();
        }

        public List<QUIClasseAge> GetClasseAge()
        {
            return psy.GetQUI();
        }

        public List<OURegion> GetRegionAmbulatoire()
        {
            return psy.GetRegionAmbulatoire();
        }

        public List<OURegion> GetRegionTC()
        {
            return psy.GetRegionTC();
        }

        public List<OURegion> GetRegionTP()
        {
            return psy.GetRegionTP();
        }

        public List<OUSecteurFinancement> GetSecteurFinancement()
        {
            return psy.GetSecteurFinancement();
        }

        public List<OUStatutJuridique> GetStatutJuridique()
        {
            return psy.GetStatutJuridique();
        }

        public List<QUOIHospitalisation> GetTypeHospitalisation()
        {
            return psy.GetTypeHospitalisation();
        }
        #endregion
    }
}
