/*
 * Code-behind for a scrolling view that builds its XAML content and binds its toggle to the view
 * model's ToggleButton property.
 */
#region Références
using BrasaTra.View.Composant;
using BrasaTra.ViewModel.MCO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
#endregion

namespace BrasaTra.View.Pages.MCO
{

	public partial class MCOPatient : ScrollView
	{
		#region Constructeur

		/// <summary>Constructeur de la page MCOPatient.xaml</summary>
		public MCOPatient()
		{
			try
			{
				InitializeComponent();
				Toggle.SetBinding(ToggleButton.ButtonProperty, "ToggleButton");
			}
			catch (System.Exception ex)
			{
				// Errors from construction or binding are logged and swallowed, so the view may
				// appear partly built.
				ErrorLogger.ErrorLogg(ex);
			}
		}
		#endregion
	}
}
