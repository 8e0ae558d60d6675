/*
 * CSV row that pairs a Mode text with one value pair. The pair is read through the shared pair map
 * from the PartSejoursCourant and PartSejoursPrec columns.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class OUMode
    {
        public string Mode { get; set; }
        public BaseValueStructure PartSejours { get; set; }
    }

    public sealed class OUModeMap : ClassMap<OUMode>
    {
        public OUModeMap()
        {
            Map(m => m.Mode);
            References<BaseValueStructureMap>(m => m.PartSejours).Prefix("PartSejours");
        }
    }
}
