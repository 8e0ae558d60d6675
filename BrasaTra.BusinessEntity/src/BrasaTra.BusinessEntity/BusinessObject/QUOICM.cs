/*
 * CSV row with a code and a label read as plain text, plus NbrJournees and PartJournees pairs read
 * from prefixed columns like PartJourneesCourant and PartJourneesPrec; empty value fields read as
 * -1.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class QUOICM
    {
        public string CMCode { get; set; }
        public string CMLibelle { get; set; }
        public BaseValueStructure NbrJournees { get; set; }
        public BaseValueStructure PartJournees { get; set; }
    }

    public sealed class QUOICMMap : ClassMap<QUOICM>
    {
        public QUOICMMap()
        {
            Map(m => m.CMCode);
            Map(m => m.CMLibelle);
            References<BaseValueStructureMap>(m => m.NbrJournees).Prefix("NbrJournees");
            References<BaseValueStructureMap>(m => m.PartJournees).Prefix("PartJournees");
        }
    }
}
