using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class CustomListView
    {
        // Une ligne par LinkElement : son libellé dans sa couleur et sa flèche
        void InitializeComponent()
        {
            ItemTemplate = new DataTemplate(() =>
            {
                var label = Layouts.Text("LinkLabel", true);
                label.SetBinding(Label.TextColorProperty, "ColorLabel");
                var image = new Image();
                image.SetBinding(Image.SourceProperty, "LinkImageSource");
                return new ViewCell { View = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { label, image } } };
            });
        }
    }
}
