/*
 * CSV row with DoAcCode and DoAcLibelle read as text and two value pairs, NbrSejours and
 * PartSejours. Each pair is filled from a prefixed Courant and Prec column, with -1 used where a
 * field is empty.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class QUOIDoAc
    {
        public string DoAcCode { get; set; }
        public string DoAcLibelle { get; set; }
        public BaseValueStructure NbrSejours { get; set; }
        public BaseValueStructure PartSejours { get; set; }

    }
    public sealed class QUOIDoAcMap : ClassMap<QUOIDoAc>
    {
        public QUOIDoAcMap()
        {
            Map(m => m.DoAcCode);
            Map(m => m.DoAcLibelle);
            References<BaseValueStructureMap>(m => m.NbrSejours).Prefix("NbrSejours");
            References<BaseValueStructureMap>(m => m.PartSejours).Prefix("PartSejours");

        }
    }
}
