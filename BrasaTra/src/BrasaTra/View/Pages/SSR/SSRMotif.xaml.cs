/*
 * Scrollable view with a hospitalisation toggle bound to the view model's HospitalisationToggle.
 * Each time it receives a non-null view model, the header's UniteCompte is copied from the open
 * accordion section, or from the header's first key when no section is open.
 */
using BrasaTra.ViewModel.SSR;
using Xamarin.Forms;
using System.Linq;
using BrasaTra.ViewModel.Composant;
using System;

namespace BrasaTra.View.Pages.SSR
{
	public partial class SSRMotif : ScrollView
    {
        public SSRMotif ()
		{
            InitializeComponent ();
            HospitalisationToggle.SetBinding(BrasaTra.View.Composant.ToggleButton.ButtonProperty, new Binding("HospitalisationToggle"));
            BindingContextChanged += SSRMotif_BindingContextChanged;
        }

        private void SSRMotif_BindingContextChanged(object sender, EventArgs e)
        {
            if (this.BindingContext != null)
            {
                var VM = this.BindingContext as SSRMotifViewModel;
                
                // The first section with visible content counts as the open one, so only one unit
                // is applied even if several are open.
                AccordionViewModel accordionviewmodel = VM.ListAccordion
                        .Where(a => a.IsContentVisible).FirstOrDefault();

                // With no open section, First() requires ChapoValue to hold at least one entry.
                VM.ChapoVM.UniteCompte =
                        (accordionviewmodel == null) ?
                        VM.ChapoVM.ChapoValue.First().Key : accordionviewmodel.UniteCompte;
            }
        }
    }
}
