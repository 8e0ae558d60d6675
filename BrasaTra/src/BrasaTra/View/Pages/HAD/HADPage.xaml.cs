/*
 * Hosts a three-tab page whose content area shows one of the Patients, Lieux or Motifs views,
 * depending on the view model's tab status. The constructor takes its view model from
 * App.Locator.HADPage and binds read-only styles, icons and a navigation command from it. It then
 * listens for the view model's "Statut" notification and swaps the visible view through
 * isSelected. Each tab view receives its own view model from the locator only the first time it is
 * shown, so it keeps its state when the user switches tabs back and forth.
 */
using System;
using BrasaTra.ListElement;
using BrasaTra.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Pages.HAD
{
    public partial class HADPage : ContentPage
    {
        /// <summary>
        /// Read-only wrappers over bindable properties that are filled by the one-way bindings set
        /// in the constructor, so the XAML can style the tabs from the view model's values.
        /// </summary>
        public Style PatientsTabStyle
        {
            get { return (Style)GetValue(PatientsTabProperty); }
        }

        public Style PatientsLabelStyle
        {
            get { return (Style)GetValue(PatientsLabelProperty); }
        }


        public Style MotifsTabStyle
        {
            get { return (Style)GetValue(MotifsTabProperty); }
        }

        public Style MotifsLabelStyle
        {
            get { return (Style)GetValue(MotifsLabelProperty); }
        }


        public Style LieuxTabStyle
        {
            get { return (Style)GetValue(LieuxTabProperty); }
        }

        public Style LieuxLabelStyle
        {
            get { return (Style)GetValue(LieuxLabelProperty); }
        }

        public ImageSource MotifsIcon
        {
            get { return (ImageSource)GetValue(MotifsIconProperty); }
        }
        public ImageSource PatientsIcon
        {
            get { return (ImageSource)GetValue(PatientsIconProperty); }
        }

        public ImageSource LieuxIcon
        {
            get { return (ImageSource)GetValue(LieuxIconProperty); }
        }

        /// <summary>
        /// Bound from the view model's GoToPageCommand; it has no setter and is populated only
        /// through that binding.
        /// </summary>
        public static readonly BindableProperty GoToPageCommandProperty = BindableProperty.Create("GoToPageCommand", typeof(System.Windows.Input.ICommand), typeof(System.Windows.Input.ICommand));
        public System.Windows.Input.ICommand GoToPageCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GoToPageCommandProperty); }
        }



        public static readonly BindableProperty PatientsTabProperty = BindableProperty.Create("PatientsTabStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty PatientsLabelProperty = BindableProperty.Create("PatientsLabelStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty MotifsTabProperty = BindableProperty.Create("MotifsTabStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty MotifsLabelProperty = BindableProperty.Create("MotifsLabelStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty LieuxTabProperty = BindableProperty.Create("LieuxTabStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty LieuxLabelProperty = BindableProperty.Create("LieuxLabelStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty LieuxIconProperty = BindableProperty.Create("LieuxIcon", typeof(ImageSource), typeof(ImageSource));
        public static readonly BindableProperty MotifsIconProperty = BindableProperty.Create("MotifsIcon", typeof(ImageSource), typeof(ImageSource));
        public static readonly BindableProperty PatientsIconProperty = BindableProperty.Create("PatientsIcon", typeof(ImageSource), typeof(ImageSource));

        public HADPage()
        {
            try
            {
                InitializeComponent();
                // All the bindings below resolve their paths against this shared locator instance,
                // and vm is the same object, cast to reach its event and tab status.
                BindingContext = App.Locator.HADPage;

                var vm = this.BindingContext as ViewModel.HAD.HADViewModel;
                this.SetBinding(HADPage.GoToPageCommandProperty, "GoToPageCommand");
                this.SetBinding(HADPage.PatientsTabProperty, "PatientsTabStyle");
                this.SetBinding(HADPage.PatientsLabelProperty, "PatientsLabelStyle");
                this.SetBinding(HADPage.MotifsTabProperty, "MotifsTabStyle");
                this.SetBinding(HADPage.MotifsLabelProperty, "MotifsLabelStyle");
                this.SetBinding(HADPage.LieuxTabProperty, "LieuxTabStyle");
                this.SetBinding(HADPage.LieuxLabelProperty, "LieuxLabelStyle");
                this.SetBinding(HADPage.LieuxIconProperty, "LieuxIcon");
                this.SetBinding(HADPage.MotifsIconProperty, "MotifsIcon");
                this.SetBinding(HADPage.PatientsIconProperty, "PatientsIcon");

                vm.PropertyChanged += Vm_PropertyChanged;

                // Clearing first makes the Contains check in isSelected fail, so the initial tab's
                // view is inserted even if the XAML placed other content there.
                StackContent.Children.Clear();
                isSelected(vm.TabBarStatut);

            }
            catch (Exception e)
            {
                ErrorLogger.ErrorLogg(e);
            }
        }

        /// <summary>
        /// Only the "Statut" notification triggers a tab swap; the status is then read from
        /// TabBarStatut on the sender, cast to HADViewModel.
        /// </summary>
        private void Vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Statut":
                    isSelected((sender as ViewModel.HAD.HADViewModel).TabBarStatut);
                    break;
            }
        }

        /// <summary>
        /// Shows one tab view at a time. When the status matches a tab that is not already
        /// displayed, the content is cleared and that view is added. A status that is already
        /// shown, or one matching none of the three tabs, leaves the content unchanged.
        /// </summary>
        private void isSelected(Helper.TabBarStatut statut)
        {
            if (statut == Helper.TabBarStatut.Patients && !StackContent.Children.Contains(Patients))
            {
                StackContent.Children.Clear();

                // The view model is assigned only when the view has none, so it is fetched from
                // the locator on first display and reused afterwards; the same pattern applies to
                // Lieux and Motifs.
                if (Patients.BindingContext == null)
                {
                    Patients.SetValue(BindingContextProperty, App.Locator.HADPatient);

                }
                StackContent.Children.Add(Patients);
            }
            else if (statut == Helper.TabBarStatut.Lieux && !StackContent.Children.Contains(Lieux))
            {
                StackContent.Children.Clear();

                if (Lieux.BindingContext == null)
                {
                    Lieux.SetValue(BindingContextProperty, App.Locator.HADLieu);
                }
                StackContent.Children.Add(Lieux);
            }
            else if (statut == Helper.TabBarStatut.Motifs && !StackContent.Children.Contains(Motifs))
            {
                StackContent.Children.Clear();

                if (Motifs.BindingContext == null)
                {
                    Motifs.SetValue(BindingContextProperty, App.Locator.HADMotif);
                }
                StackContent.Children.Add(Motifs);
            }
        }
    }
}
