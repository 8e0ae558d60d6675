/*
 * Code-behind for a StackLayout whose content comes entirely from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Composant
{
    public partial class Chapo : StackLayout
    {
        public Chapo()
        {
            InitializeComponent();
        }
    }
}
