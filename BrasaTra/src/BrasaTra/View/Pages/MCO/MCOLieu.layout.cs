/*
 * Builds the MCO Lieux tab: a region map, legal status with a toggle, and entry and exit charts.
 */
using BrasaTra.View.Composant;

namespace BrasaTra.View.Pages.MCO
{
    public partial class MCOLieu
    {
        ThreeStateButton StatutJuridiqueToggle;

        void InitializeComponent()
        {
            StatutJuridiqueToggle = new ThreeStateButton().BindContext("Parent");
            Content = Layouts.TabContent(
                Layouts.Accordion("RegionVM", new Map().BindContext("Parent.RegionMapVM")),
                Layouts.Accordion("StatutJuridiqueVM", StatutJuridiqueToggle, new AlternativeListview().BindContext("Parent.StatutJuridiqueListVM")),
                Layouts.Accordion("ModeEntreeVM", new PieChart().BindContext("Parent.ModeEntreeChartVM")),
                Layouts.Accordion("ModeSortieVM", new PieChart().BindContext("Parent.ModeSortieChartVM")));
        }
    }
}
