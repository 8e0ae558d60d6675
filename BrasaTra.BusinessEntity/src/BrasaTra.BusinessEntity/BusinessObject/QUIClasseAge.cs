/*
 * CSV row for one age class: the label becomes a ClasseAgeEnum, and four value pairs
 * (NbrSejourJournees, NbrPatients, PartSejoursJournees and PartPatients) come from prefixed
 * Courant and Prec columns.
 */
using BrasaTra.Utilities;
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class QUIClasseAge
    {
        public ClasseAgeEnum ClasseAge { get; set; }
        public BaseValueStructure NbrSejourJournees { get; set; }
        public BaseValueStructure NbrPatients { get; set; }
        public BaseValueStructure PartSejoursJournees { get; set; }
        public BaseValueStructure PartPatients { get; set; }
    }

    public sealed class QUIClasseAgeMap : ClassMap<QUIClasseAge>
    {
        public QUIClasseAgeMap()
        {
            // ClasseAgeConverter trims the label and turns any text it does not know into de0a4
            // instead of failing.
            Map(m => m.ClasseAge).TypeConverter<ClasseAgeConverter>();
            References<BaseValueStructureMap>(m => m.NbrSejourJournees).Prefix("NbrSejourJournees");
            References<BaseValueStructureMap>(m => m.NbrPatients).Prefix("NbrPatients");
            References<BaseValueStructureMap>(m => m.PartSejoursJournees).Prefix("PartSejoursJournees");
            References<BaseValueStructureMap>(m => m.PartPatients).Prefix("PartPatients");

        }
    }
}
