/*
 * Subscribes Toggle_BindingContextChanged to the toggle and adds an information image with no
 * source to the accordion.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.SSR
{
    public partial class SSRPatient
    {
        ToggleButton Toggle;
        Image InformationIcon;

        void InitializeComponent()
        {
            Toggle = new ToggleButton().BindContext("Parent");
            Toggle.BindingContextChanged += Toggle_BindingContextChanged;
            InformationIcon = new Image();
            Content = Layouts.TabContent(
                Layouts.Accordion("AccordionVM", Toggle, InformationIcon, new PieChart().BindContext("Parent.ChartVM")));
        }
    }
}
