/*
 * Serves the TOUS reference lists for ITOUS, covering only age classes, regions and legal status.
 * Each getter loads its CSV resource through CsvConvert on first call, caches it in a private
 * field and returns that same list afterward; a null result is retried on the next call.
 */
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Interface;
using BrasaTra.Utilities;
using BrasaTra.Service.Helper;

namespace BrasaTra.Service.Concrete
{
	public class TOUS : ITOUS
	{
		private List<QUIClasseAge> ListQui;
		private List<OURegion> ListRegion;
		private List<OUStatutJuridique> ListStatutJuridique;

		#region Structure
		public List<QUIClasseAge> GetQUI()
		{
			if (ListQui == null)
			{
				ListQui = CsvConvert.GetQUIClasseAgeFromCSV("BrasaTra.Service.Data.TOUS.TOUS_QuiClasseDage.csv");
			}

			return ListQui;
		}

		public List<OURegion> GetRegion()
		{
            if (ListRegion == null)
			{
				ListRegion = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.TOUS.TOUS_OuRegion.csv");
			}

			return ListRegion;
		}

		public List<OUStatutJuridique> GetStatutJuridique()
		{
			if (ListStatutJuridique == null)
			{
				ListStatutJuridique = CsvConvert.GetOUStatutJuridiqueFromCSV("BrasaTra.Service.Data.TOUS.TOUS_OuStatutJuridique.csv");
			}

			return ListStatutJuridique;
		}
        #endregion
    }
}
