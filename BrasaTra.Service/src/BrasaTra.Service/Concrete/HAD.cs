/*
 * Serves HAD reference tables parsed from CSV files embedded in the assembly, loading each one
 * only on its first request. Each getter pairs one list field with one resource name. While that
 * field is null, the getter asks CsvConvert to parse the resource, stores the result and returns
 * it. Every later call returns that same list object. Callers therefore share one list per table,
 * so a change made to a returned list is seen by all later callers of this instance.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Helper;
using BrasaTra.Service.Interface;
using BrasaTra.Utilities;
using System.Collections.Generic;

namespace BrasaTra.Service.Concrete
{
    internal class HAD : IHAD
    {
        /// <summary>
        /// Stays null until GetQUI first runs, then holds the parsed table for the life of this
        /// instance.
        /// </summary>
        List<QUIClasseAge> ListClasseAge;
        public List<QUIClasseAge> GetQUI()
        {
            if (ListClasseAge == null) { ListClasseAge = CsvConvert.GetQUIClasseAgeFromCSV("BrasaTra.Service.Data.HAD.HAD_QuiClasseDage.csv"); }
            return ListClasseAge;

        }
        List<QUOIIK> ListIK;
        public List<QUOIIK> GetIK()
        {
            if (ListIK == null) { ListIK = CsvConvert.GetQUOIIKFromCSV("BrasaTra.Service.Data.HAD.HAD_QuoiIK.csv"); }
            return ListIK;
        }
        List<QUOIIKClasseAge> ListIKByAge;
        public List<QUOIIKClasseAge> GetIKByClasseDAge()
        {
            if (ListIKByAge == null) { ListIKByAge = CsvConvert.GetQUOIIKClasseAgeFromCSV("BrasaTra.Service.Data.HAD.HAD_QuoiIKClasseAge.csv"); }
            return ListIKByAge;
        }
        List<QUOIMPP> ListMPP;
        public List<QUOIMPP> GetMPP()
        {
            if (ListMPP == null) { ListMPP = CsvConvert.GetQUOIMPPFromCSV("BrasaTra.Service.Data.HAD.HAD_QuoiMPP.csv"); }
            return ListMPP;
        }
        List<OURegion> ListOURegion;
        public List<OURegion> GetOURegion()
        {
            if (ListOURegion == null) { ListOURegion = CsvConvert.GetOURegionFromCSV("BrasaTra.Service.Data.HAD.HAD_OuRegion.csv"); }
            return ListOURegion;
        }
        List<OUStatutJuridique> ListOUStatutJuridique;
        public List<OUStatutJuridique> GetStatutJuridique()
        {
            if (ListOUStatutJuridique == null) { ListOUStatutJuridique = CsvConvert.GetOUStatutJuridiqueFromCSV("BrasaTra.Service.Data.HAD.HAD_OuStatutJuridique.csv"); }
            return ListOUStatutJuridique;
        }
        /// <summary>
        /// Entry and exit modes share the OUMode parser but use separate resources and separate
        /// cache fields, so loading one never fills or shadows the other.
        /// </summary>
        List<OUMode> ListOUModeEntree;
        public List<OUMode> GetOUModeEntree()
        {
            if (ListOUModeEntree == null) { ListOUModeEntree = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.HAD.HAD_OuModeEntree.csv"); }
            return ListOUModeEntree;
        }
        List<OUMode> ListOUModeSortie;
        public List<OUMode> GetOUModeSortie()
        {
            if (ListOUModeSortie == null) { ListOUModeSortie = CsvConvert.GetOUModeFromCSV("BrasaTra.Service.Data.HAD.HAD_OuModeSortie.csv"); }
            return ListOUModeSortie;
        }
    }
}
