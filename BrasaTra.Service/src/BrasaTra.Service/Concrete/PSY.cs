/*
 * Supplies the PSY reference lists declared by IPSY, reading each one from its own CSV through
 * CsvConvert and then caching it in a field. Every getter follows the same path. If its field is
 * null, it loads the named data file and stores the list, then returns that same instance on this
 * call and on every later one. No field depends on another, so the getters can be called in any
 * order, and only the lists actually requested are ever read.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Helper;
using BrasaTra.Service.Interface;
using System.Collections.Generic;

namespace BrasaTra.Service.Concrete
{
    /// <summary>
    /// No constructor sets the fields, so each starts null and is filled on first demand. An empty
    /// list from the loader is cached like any other. A null result leaves the field null, so the
    /// file is read again on the next call.
    /// </summary>
    public class PSY : IPSY
    {
        List<QUIClasseAge> ListClasseAge;
        List<OUStatutJuridique> ListStatutJuridique;
        List<OUSecteurFinancement> ListSecteurFinancement;
        List<OUMode> ListModeEntree;
        List<OUMode> ListModeSortie;
        List<OURegion> ListRegionTC;
        List<OURegion> ListRegionTP;
        List<OURegion> ListOuRegionAmbulatoire;
        List<QUOIHospitalisation> ListTypeHospitalisation;
        List<QUOIDiag> ListDiagPrincipal;
        List<QUOIDiag> ListDiagAmbulatoire;
        /// <summary>
        /// Returns the cached list itself rather than a copy, so changes a caller makes to it are
        /// seen by every later caller of this getter.
        /// </summary>
        public List<QUOIDiag> GetDiagnosticAmbulatoire()
        {
            if (ListDiagAmbulatoire == null)
            {
                ListDiagAmbulatoire = CsvConvert.GetQUOIDiagFromCSV("BrasaTra.Service.Data.PSY.PSY_QuoiDiagAmbu.csv");
            }
            return ListDiagAmbulatoire;
        }

        public List<QUOIDiag> GetDiagnosticPrincipalHC()
        {
            if (ListDiagPrincipal == null)
            {
                ListDiagPrincipal = CsvConvert.GetQUOIDiagFromCSV("BrasaTra.Service.Data.PSY.PSY_QuoiDiagPrincipalHC.csv");
            }
            return ListDiagPrincipal;
        }

        public List<OUMode> GetModeEntree()
        {
            if (ListModeEntree == null)
            {
                ListModeEntree = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.PSY.PSY_OuModeEntree.csv");
            }
            return ListModeEntree;
        }

        public List<OUMode> GetModeSortie()
        {
            if (ListModeSortie == null)
            {
                ListModeSortie = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.PSY.PSY_OuModeSortie.csv");
            }
            return ListModeSortie;
        }

        public List<QUIClasseAge> GetQUI()
        {
            if (ListClasseAge == null)
            {
                ListClasseAge = CsvConvert.GetQUIClasseAgeFromCSV("BrasaTra.Service.Data.PSY.PSY_QuiClasseDage.csv");
            }

            return ListClasseAge;
        }

        public List<OURegion> GetRegionAmbulatoire()
        {
            if (ListOuRegionAmbulatoire == null)
            {
                ListOuRegionAmbulatoire = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.PSY.PSY_OuRegionAmbulatoire.csv");
            }

            return ListOuRegionAmbulatoire;
        }

        /// <summary>
        /// Fills ListRegionTC from the file named PSY_OuRegionTP. The getter, field and file names
        /// do not line up, so compare them with the data files before renaming any of them.
        /// </summary>
        public List<OURegion> GetRegionTC()
        {
            if (ListRegionTC == null)
            {
                ListRegionTC = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.PSY.PSY_OuRegionTP.csv");
            }

            return ListRegionTC;
        }

        /// <summary>
        /// Fills ListRegionTP from PSY_OuRegionHTP, the file whose name carries the HTP suffix.
        /// </summary>
        public List<OURegion> GetRegionTP()
        {
            if (ListRegionTP == null)
            {
                ListRegionTP = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.PSY.PSY_OuRegionHTP.csv");
            }

            return ListRegionTP;
        }

        public List<OUSecteurFinancement> GetSecteurFinancement()
        {
            if (ListSecteurFinancement == null)
            {
                ListSecteurFinancement = CsvConvert.GetOUSecteurFinancementFromCSV("BrasaTra.Service.Data.PSY.PSY_OuSecteurFinancement.csv");
            }

            return ListSecteurFinancement;
        }

        public List<OUStatutJuridique> GetStatutJuridique()
        {
            if (ListStatutJuridique == null)
            {
                ListStatutJuridique = CsvConvert.GetOUStatutJuridiqueFromCSV("BrasaTra.Service.Data.PSY.PSY_OuStatutJuridique.csv");
            }
            return ListStatutJuridique;
        }

        public List<QUOIHospitalisation> GetTypeHospitalisation()
        {
            if (ListTypeHospitalisation == null)
            {
                ListTypeHospitalisation = CsvConvert.GetQUOIHospitalisationFromCSV("BrasaTra.Service.Data.PSY.PSY_QuoiHospitalisation.csv");
            }
            return ListTypeHospitalisation;
        }
    }
}
