using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.MCO
{
    /// <summary>Détail d'un domaine d'activité : ses racines de GHM les plus fréquentes (MCODetailViewModel)</summary>
    public class MCODetail : ContentPage
    {
        /// <summary>
        /// Layouts.DetailPage builds the whole page onto this instance.
        /// </summary>
        public MCODetail()
        {
            Layouts.DetailPage(this);
        }
    }
}
