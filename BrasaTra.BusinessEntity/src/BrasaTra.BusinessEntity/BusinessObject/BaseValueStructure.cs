/*
 * Pairs a current and a previous double that both start at -1; the CSV map reads them from the
 * Courant and Prec columns and uses -1 when a field is empty.
 */
using CsvHelper.Configuration;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class BaseValueStructure
    {
        public double Prec { get; set; }
        public double Courant { get; set; }

        public BaseValueStructure()
        {
            this.Courant = -1;
            this.Prec = -1;
        }


    }


    public sealed class BaseValueStructureMap : ClassMap<BaseValueStructure>
    {
        public BaseValueStructureMap()
        {
            Map(m => m.Courant).Default(-1);
            Map(m => m.Prec).Default(-1);
        }
    }
}
