/*
 * CSV row for one region: its name or code becomes a RegionEnum through RegionConverter, Zone
 * reads 0 when empty, and three value pairs come from columns prefixed TauxBrut, TauxStandardise
 * and NbrSejourJourneesPatientsActes.
 */
using BrasaTra.Utilities;
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class OURegion
    {
        public RegionEnum Region { get; set; }
        public BaseValueStructure TauxBrut { get; set; }
        public BaseValueStructure TauxStandardise { get; set; }
        public BaseValueStructure NbrSejourJourneesPatientsActes { get; set; }
        public int Zone { get; set; }
    }

    public sealed class OURegionMap : ClassMap<OURegion>
    {
        public OURegionMap()
        {
            // RegionConverter throws on text it does not recognise, so one bad region cell fails
            // the whole read.
            Map(m => m.Region).TypeConverter<RegionConverter>();
            Map(m => m.Zone).Default(0);
            References<BaseValueStructureMap>(m => m.TauxBrut).Prefix("TauxBrut");
            References<BaseValueStructureMap>(m => m.TauxStandardise).Prefix("TauxStandardise");
            References<BaseValueStructureMap>(m => m.NbrSejourJourneesPatientsActes).Prefix("NbrSejourJourneesPatientsActes");
        }
    }
}
