/*
 * Scroll view that binds three toggle buttons to same-named view-model properties and, when a
 * non-null binding context is set, copies the unit of the first open accordion item into
 * ChapoVM.UniteCompte.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Pages.PSY
{
    public partial class PSYMotif : ScrollView
    {
        public PSYMotif()
        {
            InitializeComponent();

            TypeHospitalisationToggle.SetBinding(BrasaTra.View.Composant.ToggleButton.ButtonProperty, "TypeHospitalisationToggle");
            DiagHCToggle.SetBinding(BrasaTra.View.Composant.ToggleButton.ButtonProperty, "DiagHCToggle");
            DiagAmbuToggle.SetBinding(BrasaTra.View.Composant.ToggleButton.ButtonProperty, "DiagAmbuToggle");
            this.BindingContextChanged += PSYMotif_BindingContextChanged;
        }

        void PSYMotif_BindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext != null)
            {
                var vm = BindingContext as ViewModel.PSY.PSYMotifViewModel;
                // If no accordion item is open, the unit falls back to the first key of
                // ChapoValue, which must then hold at least one entry.
                var item = vm.ListAccordion.Where(a => a.IsContentVisible).FirstOrDefault();
                vm.ChapoVM.UniteCompte = item == null ? vm.ChapoVM.ChapoValue.First().Key : item.UniteCompte;
            }
        }
    }
}
