using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages
{
    /// <summary>Page des sources des chiffres affichés</summary>
    public class SourcePage : ContentPage
    {
        public SourcePage()
        {
            Title = "Sources";
            Content = new StackLayout
            {
                Children =
                {
                    new CustomLabel { Text = "Les chiffres de l'année 2018 sont issus des bases nationales du PMSI, exploitées par l'ATIH :", FontAttributes = FontAttributes.Bold },
                    new CustomLabel { Text = "MCO, HAD et SSR : PMSI-MCO, PMSI-HAD et PMSI-SSR" },
                    new CustomLabel { Text = "Psychiatrie : RIM-P (recueil d'informations médicalisé en psychiatrie)" },
                    new CustomLabel { Text = "Population : estimations de population de l'INSEE" }
                }
            };
        }
    }
}
