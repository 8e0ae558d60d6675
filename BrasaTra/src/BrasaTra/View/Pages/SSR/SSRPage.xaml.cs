/*
 * Page that shows one of three tab views (Patients, Lieux, Motifs) inside StackContent, chosen by
 * SSRViewModel.TabBarStatut. The constructor takes its view model from App.Locator.SSRPage and
 * binds the command, styles and icons onto read-only bindable properties for the XAML. It then
 * subscribes to the view model's PropertyChanged and shows the starting tab. When a "Statut"
 * notification arrives, isSelected swaps the displayed view. Each tab view gets its own view model
 * from the locator the first time it is shown, and keeps its state because the same instance is
 * reused.
 */
using BrasaTra.ViewModel.SSR;
using Xamarin.Forms;
using BrasaTra.Helper;
using System;
using System.Windows.Input;
using System.ComponentModel;

namespace BrasaTra.View.Pages.SSR
{
    public partial class SSRPage : ContentPage
    {
        #region Properties 

        #region public ICommand GoToPageCommand{ get; }
        /// <summary>
        /// Has no CLR setter, so its value comes only from the binding set up in the constructor;
        /// the default is null.
        /// </summary>
        public static readonly BindableProperty GoToPageCommandProperty =
               BindableProperty.Create<SSRPage,
               ICommand>(p => p.GoToPageCommand,default(ICommand));
        public ICommand GoToPageCommand
        {
            get
            {
                return (ICommand)GetValue(GoToPageCommandProperty);
            }
        }
        #endregion

        #region public Style PatientsTabStyle{ get; }
        /// <summary>
        /// The six style properties follow the same pattern: each is filled by a binding to the
        /// view model property of the same name. This field's name omits "Style", but it binds to
        /// "PatientsTabStyle".
        /// </summary>
        public static readonly BindableProperty PatientsTabProperty =
            BindableProperty.Create<SSRPage,
            Style>(p => p.PatientsTabStyle, default(Style));
        public Style PatientsTabStyle
        {
            get
            {
                return (Style)GetValue(PatientsTabProperty);
            }
        }
        #endregion

        #region public Style PatientsLabelStyle{ get; }
        public static readonly BindableProperty PatientsLabelProperty =
            BindableProperty.Create<SSRPage,
            Style>(p => p.PatientsLabelStyle, default(Style));
        public Style PatientsLabelStyle
        {
            get
            {
                return (Style)GetValue(PatientsLabelProperty);
            }
        }
        #endregion

        #region public Style MotifsTabStyle{ get; }
        public static readonly BindableProperty MotifsTabProperty =
            BindableProperty.Create<SSRPage,
            Style>(p => p.MotifsTabStyle, default(Style));
        public Style MotifsTabStyle
        {
            get
            {
                return (Style)GetValue(MotifsTabProperty);
            }
        }
        #endregion

        #region public Style MotifsLabelStyle{ get; }
        public static readonly BindableProperty MotifsLabelProperty =
            BindableProperty.Create<SSRPage,
            Style>(p => p.MotifsLabelStyle, default(Style));
        public Style MotifsLabelStyle
        {
            get
            {
                return (Style)GetValue(MotifsLabelProperty);
            }
        }
        #endregion

        #region public Style LieuxTabStyle{ get; }
        public static readonly BindableProperty LieuxTabProperty =
            BindableProperty.Create<SSRPage,
            Style>(p => p.LieuxTabStyle, default(Style));
        public Style LieuxTabStyle
        {
            get
            {
                return (Style)GetValue(LieuxTabProperty);
            }
        }
        #endregion

        #region public Style LieuxLabelStyle{ get; }
        public static readonly BindableProperty LieuxLabelProperty =
            BindableProperty.Create<SSRPage,
            Style>(p => p.LieuxLabelStyle, default(Style));
        public Style LieuxLabelStyle
        {
            get
            {
                return (Style)GetValue(LieuxLabelProperty);
            }
        }
        #endregion

        #region public ImageSource LieuxIcon { get; }
        /// <summary>
        /// The three icon properties work like the style properties: they are bound to LieuxIcon,
        /// MotifsIcon and PatientsIcon on the view model.
        /// </summary>
        public static readonly BindableProperty LieuxIconProperty =
            BindableProperty.Create<SSRPage,
                                    ImageSource>(p => p.LieuxIcon, default(ImageSource));
        public ImageSource LieuxIcon
        {
            get
            {
                return (ImageSource)GetValue(LieuxIconProperty);
            }
        }
        #endregion

        #region public ImageSource MotifsIcon { get; }
        public static readonly BindableProperty MotifsIconProperty =
            BindableProperty.Create<SSRPage,
                                    ImageSource>(p => p.MotifsIcon, default(ImageSource));
        public ImageSource MotifsIcon
        {
            get
            {
                return (ImageSource)GetValue(MotifsIconProperty);
            }
        }
        #endregion

        #region public ImageSource PatientsIcon { get; }
        public static readonly BindableProperty PatientsIconProperty =
            BindableProperty.Create<SSRPage,
                                    ImageSource>(p => p.PatientsIcon, default(ImageSource));
        public ImageSource PatientsIcon
        {
            get
            {
                return (ImageSource)GetValue(PatientsIconProperty);
            }
        }
        #endregion

        #endregion

        public SSRPage()
        {
            try
            {
                InitializeComponent();
                // Every SetBinding below reads from this object, and the cast to SSRViewModel
                // relies on it.
                BindingContext = App.Locator.SSRPage;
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

                var vm = (this.BindingContext as SSRViewModel);
                vm.PropertyChanged += Vm_PropertyChanged;
                // Empties whatever the XAML placed in the container, so the starting tab is added
                // to an empty StackContent.
                StackContent.Children.Clear();
                // Shows the tab recorded in the view model when the page is built, instead of
                // waiting for the first notification.
                isSelected(vm.TabBarStatut);
            }
            catch (Exception e)
            {
                // Any failure during construction is logged and swallowed, so the page may be
                // returned only partly set up.
                ErrorLogger.ErrorLogg(e);
            }
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a notification named "Statut" triggers a re-read of TabBarStatut; changes
            // announced under any other name do not switch tabs.
            if (e.PropertyName == "Statut")
            {
                isSelected((sender as SSRViewModel).TabBarStatut);
            }
        }

        /// <summary>
        /// The Contains checks make a call for the tab already shown do nothing. Example: Patients
        /// is shown and statut becomes Lieux. StackContent is cleared, Lieux gets
        /// App.Locator.SSRLieu if it has no context yet, and then it is added. A TabBarStatut value
        /// other than the three handled leaves the content unchanged.
        /// </summary>
        void isSelected(TabBarStatut statut)
        {
            if (statut == TabBarStatut.Patients && StackContent.Children.Contains(Patients) == false)
            {
                StackContent.Children.Clear();
                if (Patients.BindingContext == null)
                {
                    // Set before the view is added, so Patients keeps its own view model instead
                    // of inheriting the page's SSRViewModel. The null check means this happens
                    // only on first display.
                    Patients.SetValue(BindingContextProperty, App.Locator.SSRPatient);
                }
                StackContent.Children.Add(Patients);
            }
            else if (statut == TabBarStatut.Lieux && StackContent.Children.Contains(Lieux) == false)
            {
                StackContent.Children.Clear();
                if (Lieux.BindingContext == null)
                {
                    // Same one-time assignment as for Patients, using the locator's SSRLieu.
                    Lieux.SetValue(BindingContextProperty, App.Locator.SSRLieu);
                }
                StackContent.Children.Add(Lieux);
            }
            else if (statut == TabBarStatut.Motifs && StackContent.Children.Contains(Motifs) == false)
            {
                StackContent.Children.Clear();
                if (Motifs.BindingContext == null)
                {
                    // Setting this context raises BindingContextChanged on SSRMotif, which
                    // synchronises the header's UniteCompte with the open accordion section.
                    Motifs.SetValue(BindingContextProperty, App.Locator.SSRMotif);
                }
                StackContent.Children.Add(Motifs);
            }
        }
    }
}
