/*
 * Supplies the SSR reference lists declared by ISSR, caching each in its own field after reading
 * it once from an SSR CSV through CsvConvert. Most lists come in pairs, one read from an HC file
 * and one from an HTP file. Regions, CM entries and racines each have two getters with separate
 * caches. A getter checks its field for null, loads and stores the list on first use, then returns
 * that instance. Nothing else writes the fields, so the getters can be called in any order.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Helper;
using BrasaTra.Service.Interface;
using System.Collections.Generic;

namespace BrasaTra.Service.Concrete
{
    /// <summary>
    /// The twelve fields start null. A null loader result is not cached, so that file is read again
    /// on every call until a non-null list comes back.
    /// </summary>
    public class SSR : ISSR
    {
        List<OUMode> ListModeEntree;
        List<OUMode> ListModeSortie;
        List<OURegion> ListRegionHC;
        List<OURegion> ListRegionHTP;
        List<OUSecteurFinancement> ListSecteurFinancement;
        List<OUStatutJuridique> ListStatutJuridique;
        List<QUIClasseAge> ListClasseAge;
        List<QUOICM> ListCMHC;
        List<QUOICM> ListCMHTP;
        List<QUOIHospitalisation> ListTypeHospitalisation;
        List<QUOIRacinesH> ListRacinesHC;
        List<QUOIRacinesH> ListRacinesHTP;
        /// <summary>
        /// The HC and HTP CM lists share the QUOICM type and the same loader but never share a
        /// cache, so changing one leaves the other as it was loaded.
        /// </summary>
        public List<QUOICM> GetCMHC()
        {
            if (ListCMHC == null)
            {
                ListCMHC = CsvConvert.GetQUOICMFromCSV("BrasaTra.Service.Data.SSR.SSR_QuoiCMHC.csv");
            }
            return ListCMHC;
        }

        public List<QUOICM> GetCMHTP()
        {
            if (ListCMHTP == null)
            {
                ListCMHTP = CsvConvert.GetQUOICMFromCSV("BrasaTra.Service.Data.SSR.SSR_QuoiCMHTP.csv");
            }
            return ListCMHTP;
        }

        /// <summary>
        /// Entry and exit modes share the OUMode type and loader but read different files into
        /// separate fields.
        /// </summary>
        public List<OUMode> GetModeEntree()
        {
            if (ListModeEntree == null)
            {
                ListModeEntree = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.SSR.SSR_OuModeEntree.csv");
            }
            return ListModeEntree;
        }

        public List<OUMode> GetModeSortie()
        {
            if (ListModeSortie == null)
            {
                ListModeSortie = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.SSR.SSR_OuModeSortie.csv");
            }
            return ListModeSortie;
        }

        public List<QUIClasseAge> GetQUI()
        {
            if (ListClasseAge == null)
            {
                ListClasseAge = CsvConvert.GetQUIClasseAgeFromCSV("BrasaTra.Service.Data.SSR.SSR_QuiClasseDage.csv");
            }
            return ListClasseAge;
        }

        /// <summary>
        /// Racines lists go through GetQUOIRacinesHFromCSV into QUOIRacinesH, a type distinct from
        /// the QUOIRacines that IMCO returns.
        /// </summary>
        public List<QUOIRacinesH> GetRacineHC()
        {
            if (ListRacinesHC == null)
            {
                ListRacinesHC = CsvConvert.GetQUOIRacinesHFromCSV("BrasaTra.Service.Data.SSR.SSR_QuoiRacinesHC.csv");
            }
            return ListRacinesHC;
        }

        public List<QUOIRacinesH> GetRacineHTP()
        {
            if (ListRacinesHTP == null)
            {
                ListRacinesHTP = CsvConvert.GetQUOIRacinesHFromCSV("BrasaTra.Service.Data.SSR.SSR_QuoiRacinesHTP.csv");
            }
            return ListRacinesHTP;
        }

        public List<OURegion> GetRegionHC()
        {
            if (ListRegionHC == null)
            {
                ListRegionHC = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.SSR.SSR_OuRegionHC.csv");
            }
            return ListRegionHC;
        }

        public List<OURegion> GetRegionHTP()
        {
            if (ListRegionHTP == null)
            {
                ListRegionHTP = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.SSR.SSR_OuRegionHTP.csv");
            }
            return ListRegionHTP;
        }

        public List<OUSecteurFinancement> GetSecteurFinancement()
        {
            if (ListSecteurFinancement == null)
            {
                ListSecteurFinancement = CsvConvert.GetOUSecteurFinancementFromCSV("BrasaTra.Service.Data.SSR.SSR_OuSecteurFinancement.csv");
            }
            return ListSecteurFinancement;
        }

        public List<OUStatutJuridique> GetStatutJuridique()
        {
            if (ListStatutJuridique == null)
            {
                ListStatutJuridique = CsvConvert.GetOUStatutJuridiqueFromCSV("BrasaTra.Service.Data.SSR.SSR_OuStatutJuridique.csv");
            }
            return ListStatutJuridique;
        }

        /// <summary>
        /// Like the other getters, it returns the cached list itself, so a caller's edits persist
        /// across calls.
        /// </summary>
        public List<QUOIHospitalisation> GetTypeHospitalisation()
        {
            if (ListTypeHospitalisation == null)
            {
                ListTypeHospitalisation = CsvConvert.GetQUOIHospitalisationFromCSV("BrasaTra.Service.Data.SSR.SSR_QuoiHospitalisation.csv");
            }
            return ListTypeHospitalisation;
        }
    }
}
