/*
 * CSV row keyed by a Secteur text read as-is. The NbrEtablissement, NbrPatients and NbrJournees
 * pairs each come from two prefixed columns, such as NbrPatientsCourant and NbrPatientsPrec, and
 * default to -1 when empty.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class OUSecteurFinancement
    {
        public string Secteur { get; set; }
        public BaseValueStructure NbrEtablissement { get; set; }
        public BaseValueStructure NbrPatients { get; set; }
        public BaseValueStructure NbrJournees { get; set; }
    }
    public sealed class OUSecteurFinancementMap : ClassMap<OUSecteurFinancement>
    {
        public OUSecteurFinancementMap()
        {
            Map(m => m.Secteur);
            References<BaseValueStructureMap>(m => m.NbrEtablissement).Prefix("NbrEtablissement");
            References<BaseValueStructureMap>(m => m.NbrPatients).Prefix("NbrPatients");
            References<BaseValueStructureMap>(m => m.NbrJournees).Prefix("NbrJournees");

        }
    }
}
