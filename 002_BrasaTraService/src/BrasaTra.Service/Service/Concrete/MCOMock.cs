using System.Collections.Generic;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Collection;
using BrasaTra.Service.Interface;
using BrasaTra.Utilities;
using BrasaTra.Service.Helper;

namespace BrasaTra.Service.Concrete
{
	public class MCOMock : IMCO
	{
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
			if (ListClasseAge == null)
			{
				ListClasseAge = new List<QUIClasseAge>();
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum.lt_1, NbrSejourJournees = new BaseValueStructure { Courant = 192.2 }, NbrPatients = new BaseValueStructure { Courant = 5503 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum._01_04, NbrSejourJournees = new BaseValueStructure { Courant = 84.4 }, NbrPatients = new BaseValueStructure { Courant = 2151 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum._05_14, NbrSejourJournees = new BaseValueStructure { Courant = 392.4 }, NbrPatients = new BaseValueStructure { Courant = 26329 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum._15_24, NbrSejourJournees = new BaseValueStructure { Courant = 1151 }, NbrPatients = new BaseValueStructure { Courant = 23217 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum._25_44, NbrSejourJournees = new BaseValueStructure { Courant = 448.6 }, NbrPatients = new BaseValueStructure { Courant = 8466 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum._45_54, NbrSejourJournees = new BaseValueStructure { Courant = 424 }, NbrPatients = new BaseValueStructure { Courant = 7632 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum._55_64, NbrSejourJournees = new BaseValueStructure { Courant = 499.7 }, NbrPatients = new BaseValueStructure { Courant = 8890 } });
				ListClasseAge.Add(new QUIClasseAge { ClasseAge = ClasseAgeEnum._65ets, NbrSejourJournees = new BaseValueStructure { Courant = 1286.6 }, NbrPatients = new BaseValueStructure { Courant = 24347 } });
			}

			return ListClasseAge;
		}

		public List<OUStatutJuridique> GetStatutJuridique()
		{
			if (ListStatutJuridique == null)
			{
				ListStatutJuridique = new List<OUStatutJuridique>();
				ListStatutJuridique.Add(new OUStatutJuridique { NbrEtablissement = new BaseValueStructure { Courant = 1235 }, Statut = "Public", NbrPatients = new BaseValueStructure { Courant = 7100000 }, NbrSejourJournees = new BaseValueStructure { Courant = 8000000 } });
			}

			return ListStatutJuridique;
		}

		public List<OUMode> GetModeEntree()
		{
			if (ListModeEntree == null)
			{
				ListModeEntree = new List<OUMode>();
			}

			return ListModeEntree;
		}

		public List<OUMode> GetModeSortie()
		{
			if (ListModeSortie == null)
			{
				ListModeSortie = new List<OUMode>();
			}

			return ListModeSortie;
		}

		public List<OURegion> GetRegion()
		{
			if (ListRegion == null)
			{
				ListRegion = new List<OURegion>();
				ListRegion.Add(new OURegion { Region = RegionEnum._84, TauxBrut = new BaseValueStructure { Courant = 175.16 }, TauxStandardise = new BaseValueStructure { Courant = 182.8 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 3082000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._32, TauxBrut = new BaseValueStructure { Courant = 188.77 }, TauxStandardise = new BaseValueStructure { Courant = 188.01 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 601000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._53, TauxBrut = new BaseValueStructure { Courant = 187.33 }, TauxStandardise = new BaseValueStructure { Courant = 191.24 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 737000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._93, TauxBrut = new BaseValueStructure { Courant = 186.52 }, TauxStandardise = new BaseValueStructure { Courant = 188.19 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 860000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._52, TauxBrut = new BaseValueStructure { Courant = 183.25 }, TauxStandardise = new BaseValueStructure { Courant = 179.01 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1661000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._11, TauxBrut = new BaseValueStructure { Courant = 185.91 }, TauxStandardise = new BaseValueStructure { Courant = 181.31 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1522000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._94, TauxBrut = new BaseValueStructure { Courant = 191.53 }, TauxStandardise = new BaseValueStructure { Courant = 184.53 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 965000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._24, TauxBrut = new BaseValueStructure { Courant = 202.86 }, TauxStandardise = new BaseValueStructure { Courant = 208.54 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 917000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._27, TauxBrut = new BaseValueStructure { Courant = 191.29 }, TauxStandardise = new BaseValueStructure { Courant = 191.75 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1637000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._28, TauxBrut = new BaseValueStructure { Courant = 185.16 }, TauxStandardise = new BaseValueStructure { Courant = 188.61 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1557000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._76, TauxBrut = new BaseValueStructure { Courant = 180.71 }, TauxStandardise = new BaseValueStructure { Courant = 179.72 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 2020000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._75, TauxBrut = new BaseValueStructure { Courant = 188.53 }, TauxStandardise = new BaseValueStructure { Courant = 188.09 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 1503000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._74, TauxBrut = new BaseValueStructure { Courant = 183.15 }, TauxStandardise = new BaseValueStructure { Courant = 180.14 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 81000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._04, TauxBrut = new BaseValueStructure { Courant = 194.19 }, TauxStandardise = new BaseValueStructure { Courant = 186.11 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 98000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._06, TauxBrut = new BaseValueStructure { Courant = 167.26 }, TauxStandardise = new BaseValueStructure { Courant = 175.73 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 72000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._01, TauxBrut = new BaseValueStructure { Courant = 157.10 }, TauxStandardise = new BaseValueStructure { Courant = 160.34 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 78000 } });
				ListRegion.Add(new OURegion { Region = RegionEnum._03, TauxBrut = new BaseValueStructure { Courant = 129.79 }, TauxStandardise = new BaseValueStructure { Courant = 157.99 }, NbrSejourJourneesPatientsActes = new BaseValueStructure { Courant = 187000 } });
			}

			return ListRegion;
		}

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
