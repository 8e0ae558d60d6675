/*
 * Tests that drive the app through helpers from the TelephoneTest base class and check what it
 * shows: the home heading and entries, the sources page and the way back from it, the screen width
 * before and after a rotation, and the typeface a bold or a normal CustomLabel gets.
 */
using System.Linq;
using BrasaTra.Droid;
using BrasaTra.View.Composant;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The program starts from the launcher activity and its home page leads on.</summary>
    public class TelephoneTests : TelephoneTest
    {
        [Fact]
        public void Le_demarrage_montre_l_accueil()
        {
            // Only the first line of the screen text, trimmed, is compared, so the lines below it
            // can change freely.
            Assert.Equal("== Accès par champ - Année 2018 ==", Ecran.Split('\n')[0].Trim());
            Affiche("HAD", "MCO", "SSR", "PSY", "TOUS", "SOURCES");
        }

        [Fact]
        public void SOURCES_ouvre_les_sources_et_retour_revient()
        {
            Toucher("SOURCES");
            Assert.StartsWith("== Sources ==", Ecran);
            Affiche("fichiers CSV", "BrasaTra.Service/Data, un dossier par champ");
            // After touching "back", the screen text must start with the home heading again.
            Toucher("back");
            Assert.StartsWith("== Accès par champ - Année 2018 ==", Ecran);
        }

        [Fact]
        public void La_rotation_donne_la_nouvelle_largeur()
        {
            Assert.Equal(411, App.ScreenWidth);
            Telephone.Rotate();
            Assert.Equal(731, App.ScreenWidth);
        }

        [Fact]
        public void Un_CustomLabel_gras_prend_Raleway_Bold_un_normal_Raleway_Regular()
        {
            Toucher("SOURCES");
            // Cast throws InvalidCastException if any child of the sources page is not a
            // CustomLabel.
            var labels = ((StackLayout)((ContentPage)Phone.Phone.CurrentPage).Content).Children.Cast<CustomLabel>().ToList();
            // Reads the typeface from the native control of the label's Android renderer, which is
            // where the font file shows.
            string Police(Label label) => ((CustomLabelRenderer)Platform.GetRenderer(label)).Control.Typeface.ToString();
            Assert.Equal(FontAttributes.Bold, labels[0].FontAttributes);
            Assert.Equal("Raleway-Bold.ttf", Police(labels[0]));
            Assert.Equal("Raleway-Regular.ttf", Police(labels[1]));
        }
    }
}
