/*
 * Hosts a tab page that shows either the Patients view or the Lieux view inside StackContent,
 * depending on the view model's TabBarStatut. The constructor sets the page's context to the
 * TOUSViewModel from App.Locator. It then binds the page's own command, style and icon properties
 * to the matching view-model properties and listens for its changes. A "Statut" change triggers
 * isSelected, which swaps the shown child view. Each child view gets its context from the locator
 * the first time it is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using BrasaTra.Helper;
using BrasaTra.ViewModel.TOUS;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Pages.TOUS
{
	public partial class TOUSPage : ContentPage
	{
		/// <summary>
		/// These getter-only wrappers have no setters. Their values arrive through the bindings set
		/// in the constructor.
		/// </summary>
		public ICommand GoToPageCommand
		{
			get { return (ICommand) GetValue(GoToPageCommandProperty); }
		}

		public Style PatientsTabStyle
		{
			get { return (Style) GetValue(PatientsTabProperty); }
		}

		public Style PatientsLabelStyle
		{
			get { return (Style) GetValue(PatientsLabelProperty); }
		}

		public Style MotifsTabStyle
		{
			get { return (Style) GetValue(MotifsTabProperty); }
		}

		public Style MotifsLabelStyle
		{
			get { return (Style) GetValue(MotifsLabelProperty); }
		}

		public Style LieuxTabStyle
		{
			get { return (Style) GetValue(LieuxTabProperty); }
		}

		public Style LieuxLabelStyle
		{
			get { return (Style) GetValue(LieuxLabelProperty); }
		}

		public ImageSource MotifsIcon
		{
			get { return (ImageSource) GetValue(MotifsIconProperty); }
		}

		public ImageSource PatientsIcon
		{
			get { return (ImageSource) GetValue(PatientsIconProperty); }
		}

		public ImageSource LieuxIcon
		{
			get { return (ImageSource) GetValue(LieuxIconProperty); }
		}

		public TOUSPage()
		{
			InitializeComponent();

			try
			{
				// The context is set before the SetBinding calls, so each binding resolves against
				// the TOUSViewModel as soon as it is created.
				BindingContext = App.Locator.TOUSPage;

				SetBinding(GoToPageCommandProperty, new Binding("GoToPageCommand"));
				SetBinding(PatientsTabProperty, new Binding("PatientsTabStyle"));
				SetBinding(PatientsLabelProperty, new Binding("PatientsLabelStyle"));
				SetBinding(MotifsTabProperty, new Binding("MotifsTabStyle"));
				SetBinding(MotifsLabelProperty, new Binding("MotifsLabelStyle"));
				SetBinding(LieuxTabProperty, new Binding("LieuxTabStyle"));
				SetBinding(LieuxLabelProperty, new Binding("LieuxLabelStyle"));
				SetBinding(LieuxIconProperty, new Binding("LieuxIcon"));
				SetBinding(MotifsIconProperty, new Binding("MotifsIcon"));
				SetBinding(PatientsIconProperty, new Binding("PatientsIcon"));

				(BindingContext as TOUSViewModel).PropertyChanged += Vm_PropertyChanged;

				// Emptying the stack first means the Contains checks in isSelected fail for either
				// tab. The view for the current status is therefore added on construction.
				StackContent.Children.Clear();
				isSelected((BindingContext as TOUSViewModel).TabBarStatut);
			}
			catch (Exception ex)
			{
				// A failure in the locator lookup, the bindings or the cast is logged rather than
				// thrown. The page is still created, but StackContent may stay empty.
				ErrorLogger.ErrorLogg(ex);
			}
		}

		private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only the "Statut" notification causes a swap. The new value is read from
			// TabBarStatut on the sender.
			if (e.PropertyName == "Statut")
			{
				isSelected((sender as TOUSViewModel).TabBarStatut);
			}
		}

		/// <summary>
		/// Only Patients and Lieux are handled, and any other TabBarStatut leaves StackContent
		/// unchanged. The Contains check makes a repeat call for the tab already shown a no-op, so
		/// the view is not torn down and re-added.
		/// </summary>
		private void isSelected(TabBarStatut statut)
		{
			if (statut == TabBarStatut.Patients && !StackContent.Children.Contains(Patients))
			{
				StackContent.Children.Clear();
				// The context is assigned only while it is still null. A context set earlier, or
				// on a previous show, is kept, and the locator is queried at most once per view
				// this way.
				if (Patients.BindingContext == null)
				{
					Patients.SetValue(BindingContextProperty, App.Locator.TOUSPatient);
				}
				StackContent.Children.Add(Patients);
			}
			else if (statut == TabBarStatut.Lieux && !StackContent.Children.Contains(Lieux))
			{
				StackContent.Children.Clear();
				if (Lieux.BindingContext == null)
				{
					Lieux.SetValue(BindingContextProperty, App.Locator.TOUSLieu);
				}
				StackContent.Children.Add(Lieux);
			}
		}

		#region [BINDABLE PROPERTIES]
		/// <summary>
		/// Each property defaults to null and uses TwoWay as its default binding mode, so values
		/// set on the page flow back to the view model.
		/// </summary>
		public static readonly BindableProperty GoToPageCommandProperty =
			BindableProperty.Create("GoToPageCommand", typeof (ICommand), typeof (ICommand), null, BindingMode.TwoWay);

		public static readonly BindableProperty PatientsTabProperty =
			BindableProperty.Create("PatientsTabStyle", typeof (Style), typeof (Style), null, BindingMode.TwoWay);

		public static readonly BindableProperty PatientsLabelProperty =
			BindableProperty.Create("PatientsLabelStyle", typeof (Style), typeof (Style), null, BindingMode.TwoWay);

		public static readonly BindableProperty MotifsTabProperty =
			BindableProperty.Create("MotifsTabStyle", typeof (Style), typeof (Style), null, BindingMode.TwoWay);

		public static readonly BindableProperty MotifsLabelProperty =
			BindableProperty.Create("MotifsLabelStyle", typeof (Style), typeof (Style), null, BindingMode.TwoWay);

		public static readonly BindableProperty LieuxTabProperty =
			BindableProperty.Create("LieuxTabStyle", typeof (Style), typeof (Style), null, BindingMode.TwoWay);

		public static readonly BindableProperty LieuxLabelProperty =
			BindableProperty.Create("LieuxLabelStyle", typeof (Style), typeof (Style), null, BindingMode.TwoWay);

		public static readonly BindableProperty LieuxIconProperty =
			BindableProperty.Create("LieuxIcon", typeof (ImageSource), typeof (ImageSource), null, BindingMode.TwoWay);

		public static readonly BindableProperty MotifsIconProperty =
			BindableProperty.Create("MotifsIcon", typeof (ImageSource), typeof (ImageSource), null, BindingMode.TwoWay);

		public static readonly BindableProperty PatientsIconProperty =
			BindableProperty.Create("PatientsIcon", typeof (ImageSource), typeof (ImageSource), null, BindingMode.TwoWay);
		#endregion
	}
}
