/*
 * Wraps one TOUS object created with the service and forwards its three getters to it, with
 * GetClasseAge going to GetQUI. GetAll calls those three getters in turn and discards their
 * results.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Concrete;
using System.Collections.Generic;

namespace BrasaTra.Service
{
    public class TOUSService
    {
        TOUS tous = null;

        public TOUSService()
        {
            tous = new TOUS();
        }

        public void GetAll()
        {
            GetClasseAge();
            GetRegion();
            GetStatutJuridique();
        }

        #region StructureDataTous
        public List<OUStatutJuridique> GetStatutJuridique()
        {
            return tous.GetStatutJuridique();
        }

        public List<QUIClasseAge> GetClasseAge()
        {
            return tous.GetQUI();
        }

        public List<OURegion> GetRegion()
        {
            return tous.GetRegion();
        }

        #endregion
    }
}
