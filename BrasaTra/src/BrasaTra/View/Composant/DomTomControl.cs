/*
 * Shows one of two stacked images, the default one at start and the selected one hidden, and keeps
 * a selection flag that callers switch along with the two visibilities.
 */
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public class DomTomControl : StackLayout
    {
        public Image DefaultImage { get; set; }
        public Image SelectedImage { get; set; }
        public bool IsSelected { get; set; }
        public string ID { get; set; }
        public DomTomControl()
        {
            this.IsSelected = false;
            DefaultImage = new Image { Aspect = Aspect.AspectFit, IsVisible = true };
            SelectedImage = new Image { Aspect = Aspect.AspectFit, IsVisible = false };

            this.Children.Add(DefaultImage);
            this.Children.Add(SelectedImage);
        }


    }
}
