/*
 * Puts one image on each side of a label that spans columns one to three, all on one grid row.
 */
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class ToggleButton : ContentView
    {
        Grid GridToggle;
        Image Image1;
        Image Image2;
        // Un Label simple : UpdateStatus reconnaît le libellé à son type exact
        Label Libelle;

        void InitializeComponent()
        {
            Image1 = new Image();
            Image2 = new Image();
            Libelle = new Label();
            GridToggle = new Grid();
            GridToggle.Children.Add(new StackLayout { Children = { Image1 } }, 0, 0);
            GridToggle.Children.Add(Libelle, 1, 4, 0, 1);
            GridToggle.Children.Add(new StackLayout { Children = { Image2 } }, 4, 0);
            Content = GridToggle;
        }
    }
}
