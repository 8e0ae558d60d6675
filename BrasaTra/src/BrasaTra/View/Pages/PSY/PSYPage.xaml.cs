/*
 * Page that hosts three tab panels, Patients, Lieux and Motifs, in StackContent and shows one at a
 * time. Its binding context comes from App.Locator.PSYPage, and read-only bindable properties
 * mirror the view model's command, tab and label styles and icons. The constructor subscribes to
 * the view model's PropertyChanged, and whenever "Statut" changes, isSelected swaps StackContent
 * to the panel matching TabBarStatut. Each panel gets its locator view model the first time it is
 * shown.
 */
using BrasaTra.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Pages.PSY
{
    public partial class PSYPage : ContentPage
    {
        /// <summary>
        /// Each property is created OneWay and is only read through a getter, so its value comes
        /// only from the binding set in the constructor.
        /// </summary>
        public static readonly BindableProperty GoToPageCommandProperty = BindableProperty.Create("GoToPageCommand", typeof(System.Windows.Input.ICommand), typeof(System.Windows.Input.ICommand), default(System.Windows.Input.ICommand), BindingMode.OneWay);
        public static readonly BindableProperty PatientsTabProperty = BindableProperty.Create("PatientsTabStyle", typeof(Style), typeof(Style), default(Style), BindingMode.OneWay);
        public static readonly BindableProperty PatientsLabelProperty = BindableProperty.Create("PatientsLabelStyle", typeof(Style), typeof(Style), default(Style), BindingMode.OneWay);
        public static readonly BindableProperty MotifsTabProperty = BindableProperty.Create("MotifsTabStyle", typeof(Style), typeof(Style), default(Style), BindingMode.OneWay);
        public static readonly BindableProperty MotifsLabelProperty = BindableProperty.Create("MotifsLabelStyle", typeof(Style), typeof(Style), default(Style), BindingMode.OneWay);
        public static readonly BindableProperty LieuxTabProperty = BindableProperty.Create("LieuxTabStyle", typeof(Style), typeof(Style), default(Style), BindingMode.OneWay);
        public static readonly BindableProperty LieuxLabelProperty = BindableProperty.Create("LieuxLabelStyle", typeof(Style), typeof(Style), default(Style), BindingMode.OneWay);

        public static readonly BindableProperty LieuxIconProperty = BindableProperty.Create("LieuxIcon", typeof(ImageSource), typeof(ImageSource), default(ImageSource), BindingMode.OneWay);
        public static readonly BindableProperty MotifsIconProperty = BindableProperty.Create("MotifsIcon", typeof(ImageSource), typeof(ImageSource), default(ImageSource), BindingMode.OneWay);
        public static readonly BindableProperty PatientsIconProperty = BindableProperty.Create("PatientsIcon", typeof(ImageSource), typeof(ImageSource), default(ImageSource), BindingMode.OneWay);

        
        public System.Windows.Input.ICommand GoToPageCommand { get { return (System.Windows.Input.ICommand)GetValue(GoToPageCommandProperty); } }
        public Style PatientsTabStyle { get { return (Style)GetValue(PatientsTabProperty); } }
        public Style PatientsLabelStyle { get { return (Style)GetValue(PatientsLabelProperty); } }
        public Style MotifsTabStyle { get { return (Style)GetValue(MotifsTabProperty); } }
        public Style MotifsLabelStyle { get { return (Style)GetValue(MotifsLabelProperty); } }
        public Style LieuxTabStyle { get { return (Style)GetValue(LieuxTabProperty); } }
        public Style LieuxLabelStyle { get { return (Style)GetValue(LieuxLabelProperty); } }


        public ImageSource MotifsIcon { get { return (ImageSource)GetValue(MotifsIconProperty); } }
        public ImageSource PatientsIcon { get { return (ImageSource)GetValue(PatientsIconProperty); } }
        public ImageSource LieuxIcon { get { return (ImageSource)GetValue(LieuxIconProperty); } }

        public PSYPage()
        {
            InitializeComponent();
            // The locator's PSYPage view model must be in place before the cast below, which
            // subscribes to its PropertyChanged.
            BindingContext = App.Locator.PSYPage;
            SetBinding(GoToPageCommandProperty, "GoToPageCommand");
            SetBinding(PatientsTabProperty, "PatientsTabStyle");
            SetBinding(PatientsLabelProperty, "PatientsLabelStyle");
            SetBinding(MotifsTabProperty, "MotifsTabStyle");
            SetBinding(MotifsLabelProperty, "MotifsLabelStyle");
            SetBinding(LieuxTabProperty, "LieuxTabStyle");
            SetBinding(LieuxLabelProperty, "LieuxLabelStyle");

            SetBinding(LieuxIconProperty, "LieuxIcon");
            SetBinding(MotifsIconProperty, "MotifsIcon");
            SetBinding(PatientsIconProperty, "PatientsIcon");

            var vm = BindingContext as ViewModel.PSY.PSYViewModel;
            vm.PropertyChanged += Vm_PropertyChanged;

            // Clearing first means isSelected finds none of the panels present, so the panel for
            // the current TabBarStatut is added; a status other than the three tabs leaves the
            // stack empty.
            StackContent.Children.Clear();
            isSelected(vm.TabBarStatut);
        }

        void Vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a "Statut" notification triggers a tab switch, and the panel is then picked
            // from TabBarStatut.
            if (e.PropertyName == "Statut")
            {
                var vm = sender as ViewModel.PSY.PSYViewModel;
                isSelected(vm.TabBarStatut);
            }
        }

        /// <summary>
        /// Each branch runs only if the requested panel is not already shown, so repeated
        /// notifications for the same tab do nothing; otherwise the current panel is removed and
        /// the requested one is added. For example, switching from Patients to Lieux clears
        /// Patients and adds Lieux.
        /// </summary>
        private void isSelected(TabBarStatut statut)
        {

            if (statut == TabBarStatut.Patients && !StackContent.Children.Contains(Patients))
            {
                StackContent.Children.Clear();

                // A panel keeps the view model it receives on first display, and later switches
                // reuse it instead of asking the locator again.
                if (Patients.BindingContext == null)
                    Patients.SetValue(PSYPatients.BindingContextProperty, App.Locator.PSYPatient);

                StackContent.Children.Add(Patients);
            }
            else if (statut == TabBarStatut.Lieux && !StackContent.Children.Contains(Lieux))
            {
                StackContent.Children.Clear();

                // Setting Lieux's binding context here also raises PSYLieu's BindingContextChanged
                // handler, which picks the accordion unit.
                if (Lieux.BindingContext == null)
                    Lieux.SetValue(PSYLieu.BindingContextProperty, App.Locator.PSYLieu);

                StackContent.Children.Add(Lieux);
            }
            else if (statut == TabBarStatut.Motifs && !StackContent.Children.Contains(Motifs))
            {
                StackContent.Children.Clear();
                if (Motifs.BindingContext == null)
                    Motifs.SetValue(PSYMotif.BindingContextProperty, App.Locator.PSYMotif);

                StackContent.Children.Add(Motifs);
            }
        }
    }
}
