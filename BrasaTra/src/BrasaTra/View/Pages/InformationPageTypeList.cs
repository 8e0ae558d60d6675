/*
 * Shows a closable list of information rows bound to an InformationTypeListViewModel. The page
 * shows a close icon, then the bound Header text, then one row per item in Activities. The page
 * handles no event of its own; closing and the row data both come from the view model.
 */
using BrasaTra.View.Composant;
using BrasaTra.ViewModel;
using Xamarin.Forms;

namespace BrasaTra.View.Pages
{
    /// <summary>Liste d'information (codes et libellés) ouverte par une icône d'information</summary>
    public class InformationPageTypeList : ContentPage
    {
        public InformationPageTypeList(InformationTypeListViewModel viewModel)
        {
            BindingContext = viewModel;
            var closeIcon = new Image { Source = ImageSource.FromResource("BrasaTra.Image.Icons.close.png") };
            var closeTap = new TapGestureRecognizer();
            // The tap sends no parameter, and the page does nothing itself when the icon is
            // tapped; the bound command does all the work.
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "OnCloseIconTapCommand");
            closeIcon.GestureRecognizers.Add(closeTap);
            // Each row shows a bold Code followed by its Description on the same line.
            var list = new ListView
            {
                ItemTemplate = new DataTemplate(() => new ViewCell
                {
                    View = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { Layouts.Text("Code", true), Layouts.Text("Description") } }
                })
            };
            list.SetBinding(ListView.ItemsSourceProperty, "Activities");
            Content = new StackLayout { Children = { closeIcon, Layouts.Text("Header", true), list } };
        }
    }
}
