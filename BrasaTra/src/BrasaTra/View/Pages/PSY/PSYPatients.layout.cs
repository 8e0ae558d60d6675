/*
 * Builds a single accordion that holds a toggle above the ChartVM pie chart.
 */
using BrasaTra.View.Composant;

namespace BrasaTra.View.Pages.PSY
{
    public partial class PSYPatients
    {
        ToggleButton Toggle;

        void InitializeComponent()
        {
            Toggle = new ToggleButton().BindContext("Parent");
            Content = Layouts.TabContent(
                Layouts.Accordion("AccordionVM", Toggle, new PieChart().BindContext("Parent.ChartVM")));
        }
    }
}
