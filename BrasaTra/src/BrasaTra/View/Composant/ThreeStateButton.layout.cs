/*
 * Places three image slots and a label on one grid row: the first image, the label spanning
 * columns one to four, then the other two images in columns five and six.
 */
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class ThreeStateButton : ContentView
    {
        Grid GridToggle;
        StackLayout Image1Stack;
        StackLayout Image2Stack;
        StackLayout Image3Stack;
        Image Image1;
        Image Image2;
        Image Image3;
        Label Libelle;

        void InitializeComponent()
        {
            Image1 = new Image();
            Image2 = new Image();
            Image3 = new Image();
            Image1Stack = new StackLayout { Children = { Image1 } };
            Image2Stack = new StackLayout { Children = { Image2 } };
            Image3Stack = new StackLayout { Children = { Image3 } };
            Libelle = new CustomLabel();
            GridToggle = new Grid();
            GridToggle.Children.Add(Image1Stack, 0, 0);
            GridToggle.Children.Add(Libelle, 1, 5, 0, 1);
            GridToggle.Children.Add(Image2Stack, 5, 0);
            GridToggle.Children.Add(Image3Stack, 6, 0);
            Content = GridToggle;
        }
    }
}
