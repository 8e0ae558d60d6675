/*
 * Builds a toggle-and-chart accordion, then a link list whose selection calls GoToPage.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.HAD
{
    public partial class HADPatient
    {
        ToggleButton Toggle;

        void InitializeComponent()
        {
            Toggle = new ToggleButton().BindContext("Parent");
            var links = new CustomListView();
            links.SetBinding(ListView.ItemsSourceProperty, "LinkSource");
            links.ItemSelected += GoToPage;
            Content = Layouts.TabContent(
                Layouts.Accordion("AccordionVM", Toggle, new PieChart().BindContext("Parent.ChartVM")),
                links);
        }
    }
}
