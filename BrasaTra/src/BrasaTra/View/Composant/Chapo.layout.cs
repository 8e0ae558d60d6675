/*
 * Lays out a bold bound value followed by its coloured bound text.
 */
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class Chapo
    {
        void InitializeComponent()
        {
            Orientation = StackOrientation.Horizontal;
            var text = Layouts.Text("Text");
            text.SetBinding(Label.TextColorProperty, "TextColor");
            Children.Add(Layouts.Text("Value", true));
            Children.Add(text);
        }
    }
}
