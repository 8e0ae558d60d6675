using System.Linq;
using BrasaTra.Service.Concrete;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>A blank cell of a CSV file reads as -1.</summary>
    public class ServiceTests
    {
        [Fact]
        public void Un_chiffre_vide_se_lit_moins_un()
        {
            var autres = new MCOService().GetSeance().Last();
            // The last session row has 40000 patients this year and a blank previous-year cell,
            // which reads as -1.
            Assert.Equal((40000d, -1d), (autres.NbrPatients.Courant, autres.NbrPatients.Prec));
        }
    }
}
