/*
 * Scrollable patient tab that loads its information icon from an embedded resource and binds its
 * toggle to the view model's ToggleButton. It re-initialises the toggle whenever the toggle's
 * context changes. When a selected list item links to SSRPage, it pushes a new page.
 */
using BrasaTra.ViewModel.SSR;
using Xamarin.Forms;
using BrasaTra.ListElement;
using System;

namespace BrasaTra.View.Pages.SSR
{
    public partial class SSRPatient : ScrollView
    {
        public SSRPatient()
        {
            try
            {
                InitializeComponent();
                // The manifest resource name must match the embedded image exactly, or no image is
                // shown.
                InformationIcon.Source = ImageSource.FromResource("BrasaTra.Image.Icons.information-button.png");
                Toggle.SetBinding(BrasaTra.View.Composant.ToggleButton.ButtonProperty, new Binding("ToggleButton"));

            }
            catch (Exception e)
            {
                ErrorLogger.ErrorLogg(e);
            }
        }
        void Toggle_BindingContextChanged(object sender, EventArgs e)
        {
            // Sets the toggle up again against the newly inherited context.
            Toggle.Initialize();
        }
        void GoToPage(object sender, SelectedItemChangedEventArgs e)
        {
             // Only items whose Page is SSRPage navigate; each selection pushes a fresh SSRPage
             // instance.
             if ((e.SelectedItem as LinkElement).Page == typeof(SSRPage))
                {
				Navigation.PushAsync(new SSRPage());
                }
        }
    }

}
