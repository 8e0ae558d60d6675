/*
 * Shows a fixed Sources page made of two text lines with no bindings; nothing on this page reads
 * the data files it describes.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages
{
    /// <summary>Page des sources des chiffres affichés</summary>
    public class SourcePage : ContentPage
    {
        public SourcePage()
        {
            // The title is set directly here, whereas the other pages bind theirs to TitrePage or
            // Title.
            Title = "Sources";
            Content = new StackLayout
            {
                Children =
                {
                    new CustomLabel { Text = "Les chiffres de l'année 2018 sont lus dans les fichiers CSV du projet :", FontAttributes = FontAttributes.Bold },
                    new CustomLabel { Text = "BrasaTra.Service/Data, un dossier par champ (HAD, MCO, SSR, PSY, TOUS)" }
                }
            };
        }
    }
}
