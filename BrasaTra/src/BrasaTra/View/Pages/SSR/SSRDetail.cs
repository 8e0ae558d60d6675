using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.SSR
{
    /// <summary>Détail d'une catégorie majeure : ses racines les plus fréquentes (SSRDetailViewModel)</summary>
    public class SSRDetail : ContentPage
    {
        /// <summary>
        /// All content comes from Layouts.DetailPage, and nothing page-specific is set here.
        /// </summary>
        public SSRDetail()
        {
            Layouts.DetailPage(this);
        }
    }
}
