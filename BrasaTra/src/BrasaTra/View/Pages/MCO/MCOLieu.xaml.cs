/*
 * Code-behind for a scrolling view that binds a three-state toggle to the view model and, each
 * time its binding context is set, picks the UniteCompte shown by ChapoVM. It takes it from the
 * open accordion, or from the first entry of ChapoValue.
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

	public partial class MCOLieu : ScrollView
	{
		#region Constructeur

		/// <summary>Constructeur de la page MCOLieu.xaml</summary>
		public MCOLieu()
		{
			InitializeComponent();
			// The path is resolved against whatever BindingContext is assigned later, so it can be
			// set before any view model exists.
			StatutJuridiqueToggle.SetBinding(ThreeStateButton.ButtonProperty, "StatutJuridiqueToggleButton");
			this.BindingContextChanged += this.MCOLieu_BindingContextChanged;
		}

		private void MCOLieu_BindingContextChanged(object sender, EventArgs e)
		{
			if (this.BindingContext != null)
			{
				var mcoLieuViewModel = this.BindingContext as MCOLieuViewModel;

				// Null when no accordion has its content visible.
				var accordion = mcoLieuViewModel.ListAccordion.Where(a => a.IsContentVisible).FirstOrDefault();

				// With no open accordion it falls back to the first key of ChapoValue, and First
				// throws if that collection is empty.
				mcoLieuViewModel.ChapoVM.UniteCompte = accordion == null ? mcoLieuViewModel.ChapoVM.ChapoValue.First().Key : accordion.UniteCompte;
			}
		}
		#endregion
	}
}
