/*
 * Implements IMCO with fixed in-memory data instead of CSV resources, so code that depends on the
 * interface can run without the data files. Each getter keeps the lazy pattern of the CSV-backed
 * MCO class: build the list only while its cache field is null, then hand back that same instance.
 * Three getters return populated lists (eight age classes, one legal status, seventeen regions);
 * the other seven return empty lists. Only the Courant member of each BaseValueStructure is set,
 * so any other member keeps its default value.
 */
using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Interface;
using BrasaTra.Utilities;
using BrasaTra.Service.Helper;

namespace BrasaTra.Service.Concrete
{
	public class MCOMock : IMCO
	{
        /// <summary>
        /// Caches mirror those of the CSV-backed class; a list built once is shared by all later
        /// callers of the same mock instance, and a new instance starts over with fresh lists.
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
		/// <summary>
		/// Builds one entry per ClasseAgeEnum value in ascending band order, each with
		/// NbrSejourJournees and NbrPatients set.
		/// </summary>
		public List<QUIClasseAge> GetQUI()
		{
			if (ListClasseAge == null)
			{
				ListClasseAge = new List<QUIClasseAge>();
				// Summed over the eight entries, NbrPatients.Courant gives 5503 + 2151 + 26329 +
				// 23217 + 8466 + 7632 + 8890 + 24347 = 106535, and NbrSejourJournees.Courant gives
				// 4478.9.
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de0a4, NbrSejourJournees = new BaseValueStructure { Courant = 192.2 }, NbrPatients = new BaseValueStructure { Courant = 5503 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de5a17, NbrSejourJournees = new BaseValueStructure { Courant = 84.4 }, NbrPatients = new BaseValueStructure { Courant = 2151 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de18a39, NbrSejourJournees = new BaseValueStructure { Courant = 392.4 }, NbrPatients = new BaseValueStructure { Courant = 26329 } });
				// Values mix whole and fractional numbers; Courant is assigned a double literal
				// either way, so 1151 here is held as 1151.0.
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de40a64, NbrSejourJournees = new BaseValueStructure { Courant = 1151 }, NbrPatients = new BaseValueStructure { Courant = 23217 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de65a69, NbrSejourJournees = new BaseValueStructure { Courant = 448.6 }, NbrPatients = new BaseValueStructure { Courant = 8466 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de70a74, NbrSejourJournees = new BaseValueStructure { Courant = 424 }, NbrPatients = new BaseValueStructure { Courant = 7632 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de75a79, NbrSejourJournees = new BaseValueStructure { Courant = 499.7 }, NbrPatients = new BaseValueStructure { Courant = 8890 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.de80etplus, NbrSejourJournees = new BaseValueStructure { Courant = 1286.6 }, NbrPatients = new BaseValueStructure { Courant = 24347 } });
			}

			return ListClasseAge;
		}

		/// <summary>
		/// Holds a single entry with Statut "Public", so a caller grouping or filtering by status
		/// sees no other category.
		/// </summary>
		public List<OUStatutJuridique> GetStatutJuridique()
		{
			if (ListStatutJuridique == null)
			{
				ListStatutJuridique = new List<OUStatutJuridique>();
				// Every figure on this entry is a bare Courant value; NbrEtablissement 1235 is the
				// only establishment count anywhere in the mock.
				ListStatutJuridique.Add(new OUStatutJuridique { NbrEtablissement = new BaseValueStructure { Courant = 1235 }, Statut = "Public", NbrPatients = new BaseValueStructure { Courant = 7100000 }, NbrSejourJournees = new BaseValueStructure { Courant = 8000000 } });
			}

			return ListStatutJuridique;
		}

		/// <summary>
		/// This getter, GetModeSortie and every getter after GetRegion return an empty, non-null
		/// list, so callers can iterate without a null check and will find zero elements.
		/// </summary>
		public List<OUMode> GetModeEntree()
		{
			if (ListModeEntree == null)
			{
				ListModeEntree = new List<OUMode>();
			}

			return ListModeEntree;
		}

		/// <summary>
		/// Gets its own list object, separate from the entry-mode list, even though both start
		/// empty.
		/// </summary>
		public List<OUMode> GetModeSortie()
		{
			if (ListModeSortie == null)
			{
				ListModeSortie = new List<OUMode>();
			}

			return ListModeSortie;
		}

		/// <summary>
		/// Builds seventeen region entries, each setting TauxBrut, TauxStandardise and
		/// NbrSejourJourneesPatientsActes.
		/// </summary>
		public List<OURegion> GetRegion()
		{
			if (ListRegion == null)
			{
				ListRegion = new List<OURegion>();
				// TauxStandardise can sit above or below TauxBrut: 182.8 versus 175.16 for ARA
				// here, while IDF below has 181.31 versus 185.91.
				ListRegion.Add(new OURegion { Region = RegionEnum.ARA, TauxBrut = new BaseValueStructure { Courant = 175.16 }, TauxStandardise = new BaseValueStructure { Courant = 182.8 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 3082000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.NPdeCP, TauxBrut = new BaseValueStructure { Courant = 188.77 }, TauxStandardise = new BaseValueStructure { Courant = 188.01 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 601000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.Bretagne, TauxBrut = new BaseValueStructure { Courant = 187.33 }, TauxStandardise = new BaseValueStructure { Courant = 191.24 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 737000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.PACA, TauxBrut = new BaseValueStructure { Courant = 186.52 }, TauxStandardise = new BaseValueStructure { Courant = 188.19 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 860000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.PdeL, TauxBrut = new BaseValueStructure { Courant = 183.25 }, TauxStandardise = new BaseValueStructure { Courant = 179.01 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1661000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.IDF, TauxBrut = new BaseValueStructure { Courant = 185.91 }, TauxStandardise = new BaseValueStructure { Courant = 181.31 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1522000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.Corse, TauxBrut = new BaseValueStructure { Courant = 191.53 }, TauxStandardise = new BaseValueStructure { Courant = 184.53 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 965000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.CVdeL, TauxBrut = new BaseValueStructure { Courant = 202.86 }, TauxStandardise = new BaseValueStructure { Courant = 208.54 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 917000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.BFC, TauxBrut = new BaseValueStructure { Courant = 191.29 }, TauxStandardise = new BaseValueStructure { Courant = 191.75 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1637000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.Normandie, TauxBrut = new BaseValueStructure { Courant = 185.16 }, TauxStandardise = new BaseValueStructure { Courant = 188.61 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1557000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.LRMP, TauxBrut = new BaseValueStructure { Courant = 180.71 }, TauxStandardise = new BaseValueStructure { Courant = 179.72 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 2020000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.ALPC, TauxBrut = new BaseValueStructure { Courant = 188.53 }, TauxStandardise = new BaseValueStructure { Courant = 188.09 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1503000 } });
				// NbrSejourJourneesPatientsActes spans a wide range across entries, from 72000 for
				// Mayotte to 3082000 for ARA, so the largest value is about 43 times the smallest.
				ListRegion.Add(new OURegion { Region = RegionEnum.ACAL, TauxBrut = new BaseValueStructure { Courant = 183.15 }, TauxStandardise = new BaseValueStructure { Courant = 180.14 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 81000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.Reunion, TauxBrut = new BaseValueStructure { Courant = 194.19 }, TauxStandardise = new BaseValueStructure { Courant = 186.11 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 98000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.Mayotte, TauxBrut = new BaseValueStructure { Courant = 167.26 }, TauxStandardise = new BaseValueStructure { Courant = 175.73 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 72000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum.Guadeloupe, TauxBrut = new BaseValueStructure { Courant = 157.10 }, TauxStandardise = new BaseValueStructure { Courant = 160.34 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 78000 } });
				// The widest gap between the two rates is in this last entry: 129.79 raw against
				// 157.99 standardised, a difference of 28.2.
				ListRegion.Add(new OURegion { Region = RegionEnum.Guyane, TauxBrut = new BaseValueStructure { Courant = 129.79 }, TauxStandardise = new BaseValueStructure { Courant = 157.99 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 187000 } });
			}

			return ListRegion;
		}

		/// <summary>
		/// Returns an empty list that is cached like the populated ones, so items a caller adds
		/// stay visible to later calls on the same instance.
		/// </summary>
		public List<QUOIHospitalisation> GetTypeHospitalisation()
		{
			if (ListTypeHospitalisation == null)
			{
				ListTypeHospitalisation = new List<QUOIHospitalisation>();
			}
			return ListTypeHospitalisation;
		}

		public List<QUOICAS> GetCAS()
		{
			if (ListCAS == null)
			{
				ListCAS = new List<QUOICAS>();
			}
			return ListCAS;
		}

		public List<QUOISeance> GetSeances()
		{
			if (ListSeances == null)
			{
				ListSeances = new List<QUOISeance>();
			}
			return ListSeances;
		}

		public List<QUOIDoAc> GetDoAc()
		{
			if (ListDoAc == null)
			{
				ListDoAc = new List<QUOIDoAc>();
			}
			return ListDoAc;
		}

		/// <summary>
		/// Like the other empty getters, each call after the first returns the same list object
		/// rather than a new one.
		/// </summary>
		public List<QUOIRacines> GetRacines()
		{
			if (ListRacines == null)
			{
				ListRacines = new List<QUOIRacines>();
			}
			return ListRacines;
		}
        #endregion
    }
}
