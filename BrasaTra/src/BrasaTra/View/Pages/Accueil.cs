/*
 * Builds the home page as one tappable framed entry per field code, plus SOURCES. Each entry sends
 * its code to GoToPageCommand on the view model that the locator supplies.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages
{
    /// <summary>Page d'accueil : une entrée par champ et les sources (AccueilViewModel)</summary>
    public class Accueil : ContentPage
    {
        public Accueil()
        {
            // The locator itself is created on first access, so it exists before the page reads
            // Accueil from it.
            BindingContext = App.Locator.Accueil;
            SetBinding(TitleProperty, "TitrePage");
            var entries = new StackLayout();
            foreach (var code in new[] { "HAD", "MCO", "SSR", "PSY", "TOUS", "SOURCES" })
            {
                // The code is the command parameter, so one bound command can tell which entry was
                // tapped.
                var tap = new TapGestureRecognizer { CommandParameter = code };
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "GoToPageCommand");
                var entry = new Frame { Content = new CustomLabel { Text = code, FontAttributes = FontAttributes.Bold } };
                entry.GestureRecognizers.Add(tap);
                entries.Children.Add(entry);
            }
            Content = new ScrollView { Content = entries };
        }
    }
}
