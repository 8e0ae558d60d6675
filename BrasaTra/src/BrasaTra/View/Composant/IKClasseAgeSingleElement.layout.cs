/*
 * Stacks a bold bound label over a bar row and a legend grid, both created empty.
 */
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class IKClasseAgeSingleElement : StackLayout
    {
        StackLayout ValueBar;
        Grid ValueLegende;

        void InitializeComponent()
        {
            ValueBar = new StackLayout { Orientation = StackOrientation.Horizontal };
            ValueLegende = new Grid();
            Children.Add(Layouts.Text("Label", true));
            Children.Add(ValueBar);
            Children.Add(ValueLegende);
        }
    }
}
