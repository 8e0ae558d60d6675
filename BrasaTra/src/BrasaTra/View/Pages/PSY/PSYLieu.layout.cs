/*
 * Builds seven accordions: three region maps, two status lists with toggles, and two pie charts.
 */
using BrasaTra.View.Composant;

namespace BrasaTra.View.Pages.PSY
{
    public partial class PSYLieu
    {
        ThreeStateButton StatutJuridiqueToggle;
        ThreeStateButton SecteurFinancementToggle;

        void InitializeComponent()
        {
            StatutJuridiqueToggle = new ThreeStateButton().BindContext("Parent");
            SecteurFinancementToggle = new ThreeStateButton().BindContext("Parent");
            Content = Layouts.TabContent(
                Layouts.Accordion("RegionTPVM", new Map().BindContext("Parent.RegionTPMapVM")),
                Layouts.Accordion("RegionTPartVM", new Map().BindContext("Parent.RegionTPartMapVM")),
                Layouts.Accordion("RegionAmbulatoireVM", new Map().BindContext("Parent.RegionAmbulatoireMapVM")),
                Layouts.Accordion("StatutJuridiqueVM", StatutJuridiqueToggle, new AlternativeListview().BindContext("Parent.StatutJuridiqueListVM")),
                Layouts.Accordion("SecteurFinancementVM", SecteurFinancementToggle, new AlternativeListview().BindContext("Parent.SecteurFinancementListVM")),
                Layouts.Accordion("ModeEntreeVM", new PieChart().BindContext("Parent.ModeEntreePieVM")),
                Layouts.Accordion("ModeSortieVM", new PieChart().BindContext("Parent.ModeSortiePieVM")));
        }
    }
}
