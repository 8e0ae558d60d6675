/*
 * Declares ClasseAge, StatutJuridique and region getters. With no access modifier, the interface
 * is internal to its assembly.
 */
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;

namespace BrasaTra.Service.Interface
{
    interface ITOUS
    {
        List<QUIClasseAge> GetQUI();
        List<OUStatutJuridique> GetStatutJuridique();
        List<OURegion> GetRegion();
    }
}
