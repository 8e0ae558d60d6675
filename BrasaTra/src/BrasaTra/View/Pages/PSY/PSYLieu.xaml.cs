/*
 * Scroll view whose two three-state buttons bind to view-model properties by name, and which,
 * whenever a non-null binding context arrives, sets the Chapo unit from the open accordion item.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Pages.PSY
{
    public partial class PSYLieu : ScrollView
    {
        public PSYLieu ()
        {
            InitializeComponent();

            StatutJuridiqueToggle.SetBinding(BrasaTra.View.Composant.ThreeStateButton.ButtonProperty, "StatutJuridiqueToggle");
            SecteurFinancementToggle.SetBinding(BrasaTra.View.Composant.ThreeStateButton.ButtonProperty, "SecteurFinancementToggle");

            this.BindingContextChanged += PSYLieu_BindingContextChanged;

        }

        void PSYLieu_BindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext != null)
            {
                var vm = BindingContext as ViewModel.PSY.PSYLieuViewModel;
                // Only the first item with visible content counts; with none open, the first key
                // of ChapoValue is used instead.
                var item = vm.ListAccordion.Where(a => a.IsContentVisible).FirstOrDefault();
                vm.ChapoVM.UniteCompte = item == null ? vm.ChapoVM.ChapoValue.First().Key : item.UniteCompte;
            }
        }

    }
}
