/*
 * Code-behind for a scrollable view whose three-state toggle is bound to the view model's
 * StatutJuridiqueToggle. Each time a non-null binding context arrives, it sets the chapo's
 * UniteCompte from whichever accordion is open. A failure during construction is logged, not
 * rethrown.
 */
using System;
using System.Linq;
using System.Windows.Input;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.View.Composant;
using BrasaTra.ViewModel.Composant;
using BrasaTra.ViewModel.HAD;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace BrasaTra.View.Pages.HAD
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HADLieu : ScrollView
    {
	    public HADLieu ()
	    {
	            try
	            {

	                InitializeComponent();
	                StatutJuridiqueToggle.SetBinding(ThreeStateButton.ButtonProperty, "StatutJuridiqueToggle");

	                BindingContextChanged += HADLieu_BindingContextChanged;
	            }
	            catch (Exception e)
	            {
	                ErrorLogger.ErrorLogg(e);
	            }
	    }

        void HADLieu_BindingContextChanged(object sender, EventArgs e)
        {
            // The context is read as HADLieuViewModel. The first accordion with IsContentVisible
            // supplies UniteCompte. When none is open, the first key of ChapoValue is used
            // instead, so ChapoValue must hold at least one entry, because First throws on an
            // empty sequence.
            if (BindingContext != null)
            {
                var vm = BindingContext as HADLieuViewModel;
                var accordion = vm.ListAccordion.
                    Where(a => a.IsContentVisible).
                    FirstOrDefault();
                vm.ChapoVM.UniteCompte = (accordion == null ?
                    vm.ChapoVM.ChapoValue.First().Key :
                    accordion.UniteCompte);

            }
        }
	}
}
