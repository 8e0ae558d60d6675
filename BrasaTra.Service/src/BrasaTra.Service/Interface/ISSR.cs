/*
 * Declares the twelve SSR reference-list getters that SSR implements. Regions, CM entries and
 * racines each have separate HC and HTP variants, alongside single ClasseAge, StatutJuridique,
 * SecteurFinancement, mode and hospitalisation lists.
 */
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;

namespace BrasaTra.Service.Interface
{
    public interface ISSR
    {
        List<QUIClasseAge> GetQUI();
        List<OUStatutJuridique> GetStatutJuridique();
        List<OUSecteurFinancement> GetSecteurFinancement();
        List<OUMode> GetModeEntree();
        List<OUMode> GetModeSortie();
        List<OURegion> GetRegionHC();
        List<OURegion> GetRegionHTP();
        List<QUOIHospitalisation> GetTypeHospitalisation();
        List<QUOICM> GetCMHC();
        List<QUOICM> GetCMHTP();
        List<QUOIRacinesH> GetRacineHC(); 
        List<QUOIRacinesH> GetRacineHTP();
    }
}
