/*
 * Builds six accordions: two maps, two lists with toggles, then the entry and exit pie charts.
 */
using BrasaTra.View.Composant;

namespace BrasaTra.View.Pages.SSR
{
    public partial class SSRLieu
    {
        ThreeStateButton StatutJuridiqueToggle;
        ThreeStateButton SecteurFinancementToggle;

        void InitializeComponent()
        {
            StatutJuridiqueToggle = new ThreeStateButton().BindContext("Parent");
            SecteurFinancementToggle = new ThreeStateButton().BindContext("Parent");
            Content = Layouts.TabContent(
                Layouts.Accordion("AccordionMapHCVM", new Map().BindContext("Parent.MapHCVM")),
                Layouts.Accordion("AccordionMapHTPVM", new Map().BindContext("Parent.MapHTPVM")),
                Layouts.Accordion("AccordionStatutJuridiqueVM", StatutJuridiqueToggle, new AlternativeListview().BindContext("Parent.StatutJuridiqueListVM")),
                Layouts.Accordion("AccordionSecteurFinancementVM", SecteurFinancementToggle, new AlternativeListview().BindContext("Parent.SecteurFinancementListVM")),
                Layouts.Accordion("AccordionEntreeVM", new PieChart().BindContext("Parent.AccordionEntreeChartVM")),
                Layouts.Accordion("AccordionSortieVM", new PieChart().BindContext("Parent.AccordionSortieChartVM")));
        }
    }
}
