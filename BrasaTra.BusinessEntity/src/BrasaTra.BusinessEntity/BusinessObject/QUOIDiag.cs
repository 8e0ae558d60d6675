/*
 * CSV row keyed by a Diagnostic text. Three value pairs, NbrJourneesActes, NbrPatients and
 * PartActivites, are read from columns named by prefix plus Courant or Prec, so a header such as
 * PartActivitesPrec fills PartActivites.Prec, and empty fields give -1.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class QUOIDiag
    {
        public string Diagnostic { get; set; }
        public BaseValueStructure NbrJourneesActes { get; set; }
        public BaseValueStructure NbrPatients { get; set; }
        public BaseValueStructure PartActivites { get; set; }

    }
    public sealed class QUOIDiagMap : ClassMap<QUOIDiag>
    {
        public QUOIDiagMap()
        {
            Map(m => m.Diagnostic);
            References<BaseValueStructureMap>(m => m.NbrJourneesActes).Prefix("NbrJourneesActes");
            References<BaseValueStructureMap>(m => m.NbrPatients).Prefix("NbrPatients");
            References<BaseValueStructureMap>(m => m.PartActivites).Prefix("PartActivites");

        }
    }
}
