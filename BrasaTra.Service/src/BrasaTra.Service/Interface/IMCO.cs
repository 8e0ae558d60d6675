/*
 * Declares ten MCO reference-list getters. Their names match the MCO methods MCOService calls,
 * such as GetQUI, GetSeances and GetRacines.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using System.Collections.Generic;
namespace BrasaTra.Service.Interface
{
    public interface IMCO
    {
        List<QUIClasseAge> GetQUI();
        List<OUStatutJuridique> GetStatutJuridique();
        List<OUMode> GetModeEntree();
        List<OUMode> GetModeSortie();
        List<OURegion> GetRegion();
        List<QUOIHospitalisation> GetTypeHospitalisation();
        List<QUOICAS> GetCAS();
        List<QUOISeance> GetSeances();
        List<QUOIDoAc> GetDoAc();
        List<QUOIRacines> GetRacines();
    }
}
