/*
 * Declares seven HAD reference-list getters, including two IK lists, one of them by ClasseAge. Its
 * mode and region getters carry an OU prefix.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using System.Collections.Generic;

namespace BrasaTra.Service.Interface
{
    public interface IHAD
    {
        List<QUIClasseAge> GetQUI();
        List<OUStatutJuridique> GetStatutJuridique();
        List<OUMode> GetOUModeEntree();
        List<OUMode> GetOUModeSortie();
        List<OURegion> GetOURegion();
        List<QUOIIK> GetIK();
        List<QUOIIKClasseAge> GetIKByClasseDAge();
    }
}
