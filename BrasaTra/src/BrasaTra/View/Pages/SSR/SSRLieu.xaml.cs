/*
 * Keeps the view model's ChapoVM.UniteCompte in step with the accordions whenever the view gets a
 * binding context. The constructor binds the ButtonProperty of the two ThreeStateButton toggles in
 * code. It then subscribes to BindingContextChanged, whose handler picks the unit.
 */
using System.Linq;
using BrasaTra.ViewModel.SSR;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Pages.SSR
{
	public partial class SSRLieu : ScrollView
	{
		public SSRLieu()
		{
			InitializeComponent();

			// ne réussir pas à binder sur la propriété "ButtonValue" de "ThreeStateButton" ...
			// malgré que"AccordionStatutJuridique.StatutJuridiqueToggle.BindingContext == StatutJuridiqueToggle.BindingContext"..
			StatutJuridiqueToggle.SetBinding(Composant.ThreeStateButton.ButtonProperty,
				new Binding("StatutJuridiqueToggleButton"));
			SecteurFinancementToggle.SetBinding(Composant.ThreeStateButton.ButtonProperty,
				new Binding("SecteurFinancementToggleButton"));

			BindingContextChanged += SSRLieu_BindingContextChanged;
		}

		/// <summary>
		/// Runs on every context change; a null context is skipped. Otherwise the context is cast
		/// to SSRLieuViewModel, and UniteCompte comes from the first accordion whose
		/// IsContentVisible is true, or else from the first key of ChapoVM.ChapoValue.
		/// </summary>
		private void SSRLieu_BindingContextChanged(object sender, System.EventArgs e)
		{
			if (BindingContext != null)
			{
				var VM = (BindingContext as SSRLieuViewModel);
				var accordionExpandedVM =
					VM.ListAccordion.Where(a => a.IsContentVisible).FirstOrDefault();
				VM.ChapoVM.UniteCompte = accordionExpandedVM == null
					? VM.ChapoVM.ChapoValue.First().Key
					: accordionExpandedVM.UniteCompte;
			}
		}
	}
}
