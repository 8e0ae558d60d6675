/*
 * Scrollable view that binds its toggle button to its binding context and opens the page that
 * matches a selected link.
 */
using System;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.View.Pages.MCO;
using BrasaTra.View.Pages.PSY;
using BrasaTra.View.Pages.SSR;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Pages.HAD
{
	public partial class HADPatient : ScrollView
	{
		public HADPatient ()
		{
            try
            {
                InitializeComponent();
                // The ToggleButton path is resolved against whatever binding context the parent
                // assigns to this view.
                Toggle.SetBinding(Composant.ToggleButton.ButtonProperty, "ToggleButton");
            }
            catch (Exception e)
            {
                ErrorLogger.ErrorLogg(e);
            }
		}

        /// <summary>
        /// Maps the Page type of the selected LinkElement to a new instance of that page and pushes
        /// it onto the navigation stack; a type matching none of the four pages does nothing.
        /// </summary>
        private void GoToPage(object sender, SelectedItemChangedEventArgs e)
        {
            var element = e.SelectedItem as LinkElement;

            if (element.Page == typeof(HADPage))
            {
                Navigation.PushAsync(new HADPage());
            }
            else if (element.Page == typeof(MCOPage))
            {
                Navigation.PushAsync(new MCOPage());
            }
            else if (element.Page == typeof(SSRPage))
            {
                Navigation.PushAsync(new SSRPage());
            }
            else if (element.Page == typeof(PSYPage))
            {
                Navigation.PushAsync(new PSYPage());
            }
        }
    }
}
