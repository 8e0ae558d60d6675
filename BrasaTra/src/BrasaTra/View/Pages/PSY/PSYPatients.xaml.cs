/*
 * Code-behind for a scrolling view that builds its XAML content and binds its toggle to the
 * ToggleButton property of its binding context.
 */
#region Références
using BrasaTra.View.Composant;
using BrasaTra.ViewModel.PSY;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
#endregion

namespace BrasaTra.View.Pages.PSY
{
	public partial class PSYPatients : ScrollView
	{
		#region Constructeur

		/// <summary>Constructeur de la page PSYPatients.xaml</summary>
		public PSYPatients()
		{
			try
			{
				InitializeComponent();
				Toggle.SetBinding(ToggleButton.ButtonProperty, "ToggleButton");
			}
			catch (System.Exception ex)
			{
				// A failure here is logged rather than thrown, so the page still gets created,
				// possibly with missing content.
				ErrorLogger.ErrorLogg(ex);
			}
		}
		#endregion
	}
}
