/*
 * Code-behind for a scrolling view that binds two toggles, for seances and for hospitalisation, to
 * view-model properties. Whenever its binding context is set, it chooses ChapoVM.UniteCompte from
 * the first accordion whose content is visible.
 */
#region Références
using System;
using System.Linq;
using BrasaTra.View.Composant;
using BrasaTra.ViewModel.MCO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
#endregion

namespace BrasaTra.View.Pages.MCO
{

	public partial class MCOMotif : ScrollView
	{
		#region Constructeur

		/// <summary>Constructeur de la page MCOMotif.xaml</summary>
		public MCOMotif()
		{
			InitializeComponent();
			// Both bindings use path names resolved against the later BindingContext, so a renamed
			// view-model property silently leaves the toggle unbound.
			SeanceToggle.SetBinding(ToggleButton.ButtonProperty, "SeancesToggle");
			HospitalisationToggle.SetBinding(ToggleButton.ButtonProperty, "HospitalisationToggle");
			this.BindingContextChanged += this.MCOMotif_BindingContextChanged;
		}

		private void MCOMotif_BindingContextChanged(object sender, EventArgs e)
		{
			if (this.BindingContext != null)
			{
				var mcoMotifViewModel = this.BindingContext as MCOMotifViewModel;

				var accordion = mcoMotifViewModel.ListAccordion.Where(a => a.IsContentVisible).FirstOrDefault();

				// If no accordion is open, the first key of ChapoValue is used instead, and an
				// empty ChapoValue makes First throw.
				mcoMotifViewModel.ChapoVM.UniteCompte = accordion == null ? mcoMotifViewModel.ChapoVM.ChapoValue.First().Key : accordion.UniteCompte;
			}
		}
		#endregion
	}
}
