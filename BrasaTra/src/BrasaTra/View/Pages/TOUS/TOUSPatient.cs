using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.TOUS
{
    /// <summary>Onglet Patients de la page Tous champs : la répartition des patients par classe d'âge</summary>
    public class TOUSPatient : ScrollView
    {
        public TOUSPatient()
        {
            Content = Layouts.TabContent(
                Layouts.Accordion("AccordionVM", new PieChart().BindContext("Parent.ChartVM")));
            // As in TOUSLieu, the header is refreshed on every context change.
            BindingContextChanged += (sender, e) => Layouts.ShowChapo(BindingContext);
        }
    }
}
