/*
 * Serves the MCO reference lists for the IMCO contract, each loaded from its own CSV resource
 * through CsvConvert on first request. Every getter follows one pattern: it checks its private
 * cache field, fills it only while the field is null, then returns that same list instance on
 * later calls. No getter depends on another, so they can be called in any order.
 */
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Interface;
using BrasaTra.Utilities;
using BrasaTra.Service.Helper;

namespace BrasaTra.Service.Concrete
{
	public class MCO : IMCO
	{
		/// <summary>
		/// One cache per getter; each stays null until its getter runs, and later calls return the
		/// stored list itself, so changes a caller makes to it are seen by every later caller.
		/// </summary>
		private List<QUIClasseAge> ListClasseAge;
		private List<OUStatutJuridique> ListStatutJuridique;
		private List<OUMode> ListModeEntree;
		private List<OUMode> ListModeSortie;
		private List<OURegion> ListRegion;
		private List<QUOIHospitalisation> ListTypeHospitalisation;
		private List<QUOISeance> ListSeances;
		private List<QUOICAS> ListCAS;
		private List<QUOIDoAc> ListDoAc;
        private List<QUOIRacines> ListRacines;

        #region Structure
		public List<QUIClasseAge> GetQUI()
		{
			// A null result from the converter leaves the field null, so the load is tried again
			// on the next call.
			if (ListClasseAge == null)
			{
				ListClasseAge = CsvConvert.GetQUIClasseAgeFromCSV("BrasaTra.Service.Data.MCO.MCO_QuiClasseDage.csv");
			}

			return ListClasseAge;
		}

		public List<OUStatutJuridique> GetStatutJuridique()
		{
			if (ListStatutJuridique == null)
			{
				ListStatutJuridique = CsvConvert.GetOUStatutJuridiqueFromCSV("BrasaTra.Service.Data.MCO.MCO_OuStatutJuridique.csv");
			}

			return ListStatutJuridique;
		}

		/// <summary>
		/// Entry and exit modes share one converter and element type; only the resource name
		/// differs.
		/// </summary>
		public List<OUMode> GetModeEntree()
		{
			if (ListModeEntree == null)
            {
				ListModeEntree = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.MCO.MCO_OuModeEntree.csv");
			}

			return ListModeEntree;
		}

		public List<OUMode> GetModeSortie()
		{
			if (ListModeSortie == null)
            {
				ListModeSortie = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.MCO.MCO_OuModeSortie.csv");
			}

			return ListModeSortie;
		}

		public List<OURegion> GetRegion()
		{
            if (ListRegion == null)
			{
				ListRegion = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.MCO.MCO_OuRegion.csv");
			}

			return ListRegion;
		}

		public List<QUOIHospitalisation> GetTypeHospitalisation()
		{
			if (ListTypeHospitalisation == null)
			{
				ListTypeHospitalisation = CsvConvert.GetQUOIHospitalisationFromCSV("BrasaTra.Service.Data.MCO.MCO_QuoiHospitalisation.csv");
			}

			return ListTypeHospitalisation;
		}

		public List<QUOICAS> GetCAS()
		{
			if (ListCAS == null)
			{
				ListCAS = CsvConvert.GetQUOICASFromCSV("BrasaTra.Service.Data.MCO.MCO_QuoiCAS.csv");
			}

			return ListCAS;
		}

		public List<QUOISeance> GetSeances()
		{
			if (ListSeances == null)
			{
				ListSeances = CsvConvert.GetQUOISeanceFromCSV("BrasaTra.Service.Data.MCO.MCO_QuoiSeances.csv");
			}

			return ListSeances;
		}

		public List<QUOIDoAc> GetDoAc()
		{
			if (ListDoAc == null)
			{
				ListDoAc = CsvConvert.GetQUOIDoAcFromCSV("BrasaTra.Service.Data.MCO.MCO_QuoiDoAc.csv");
			}

			return ListDoAc;
		}

        /// <summary>
        /// Same lazy load as the other getters, reading the MCO_QuoiRacines resource.
        /// </summary>
        public List<QUOIRacines> GetRacines()
        {
            if (ListRacines == null)
            {
                ListRacines = CsvConvert.GetQUOIRacinesFromCSV("BrasaTra.Service.Data.MCO.MCO_QuoiRacines.csv");
            }

            return ListRacines;
        }
        #endregion
    }
}
