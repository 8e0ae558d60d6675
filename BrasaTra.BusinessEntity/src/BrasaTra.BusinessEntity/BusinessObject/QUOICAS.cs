/*
 * CSV row holding a Categorie text plus NbrSejours and PartSejours pairs. Each pair is read from
 * its prefixed Courant and Prec columns, such as NbrSejoursCourant, with -1 for empty fields.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class QUOICAS
    {
        public string Categorie { get; set; }
        public BaseValueStructure NbrSejours { get; set; }
        public BaseValueStructure PartSejours { get; set; }
    }

    public sealed class QUOICASMap : ClassMap<QUOICAS>
    {
        public QUOICASMap()
        {
            Map(m => m.Categorie);
            References<BaseValueStructureMap>(m => m.NbrSejours).Prefix("NbrSejours");
            References<BaseValueStructureMap>(m => m.PartSejours).Prefix("PartSejours");
        }
    }
}
