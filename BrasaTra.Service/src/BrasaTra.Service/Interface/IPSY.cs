/*
 * Declares the eleven PSY reference-list getters that PSY implements. Regions come as separate TC,
 * TP and Ambulatoire lists, and QUOIDiag comes as separate principal HC and Ambulatoire lists.
 */
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;

namespace BrasaTra.Service.Interface
{
    public interface IPSY
    {
        List<QUIClasseAge> GetQUI();
        List<OUStatutJuridique> GetStatutJuridique();
        List<OUSecteurFinancement> GetSecteurFinancement();
        List<OUMode> GetModeEntree();
        List<OUMode> GetModeSortie();
        List<OURegion> GetRegionTC();
        List<OURegion> GetRegionTP();
        List<OURegion> GetRegionAmbulatoire();
        List<QUOIHospitalisation> GetTypeHospitalisation();
        List<QUOIDiag> GetDiagnosticPrincipalHC();
        List<QUOIDiag> GetDiagnosticAmbulatoire();
    }
}
