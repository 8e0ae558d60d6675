using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.TOUS
{
    /// <summary>Onglet Lieux de la page Tous champs : la carte des régions et le statut juridique</summary>
    public class TOUSLieu : ScrollView
    {
        public TOUSLieu()
        {
            Content = Layouts.TabContent(
                Layouts.Accordion("RegionVM", new Map().BindContext("Parent.MapVM")),
                Layouts.Accordion("StatutJuridiqueVM", new AlternativeListview().BindContext("Parent.StatutListVM")));
            // Refreshes the header on each context change, the first time when TOUSPage assigns
            // the context on first display.
            BindingContextChanged += (sender, e) => Layouts.ShowChapo(BindingContext);
        }
    }
}
