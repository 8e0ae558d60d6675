/*
 * CSV row keyed by a Statut text. The NbrEtablissement, NbrPatients and NbrSejourJournees pairs
 * are each read from a prefixed Courant and Prec column, for example NbrSejourJourneesCourant,
 * with -1 used for an empty field.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class OUStatutJuridique
    {
        public string Statut { get; set; }
        public BaseValueStructure NbrEtablissement { get; set; }
        public BaseValueStructure NbrPatients { get; set; }
        public BaseValueStructure NbrSejourJournees { get; set; }

    }
    public sealed class OUStatutJuridiqueMap : ClassMap<OUStatutJuridique>
    {
        public OUStatutJuridiqueMap()
        {
            Map(m => m.Statut);
            References<BaseValueStructureMap>(m => m.NbrEtablissement).Prefix("NbrEtablissement");
            References<BaseValueStructureMap>(m => m.NbrPatients).Prefix("NbrPatients");
            References<BaseValueStructureMap>(m => m.NbrSejourJournees).Prefix("NbrSejourJournees");

        }
    }
}
