/*
 * Code-behind for a tabbed page bound to App.Locator.MCOPage. Its command, tab styles, label
 * styles and icons all come from one-way bindings to that view model. The Statut property change
 * is watched, and the current TabBarStatut then picks which of three child views (Patients, Lieux,
 * Motifs) sits alone in StackContent. Each child view receives its own locator view model the
 * first time it is shown. It keeps that context, and the state bound to it, across later tab
 * switches.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using BrasaTra.ViewModel.MCO;
using Xamarin.Forms;
using BrasaTra.ViewModel.Composant;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.BusinessEntity;
using BrasaTra.Helper;
using Xamarin.Forms.Xaml;


namespace BrasaTra.View.Pages.MCO
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MCOPage : ContentPage
    {
        /// <summary>
        /// Each property is registered under the name its getter exposes, such as PatientsTabStyle,
        /// while the field names differ. The getters have no setters, so values arrive only through
        /// the SetBinding calls in the constructor.
        /// </summary>
        public static readonly BindableProperty GoToPageCommandProperty =BindableProperty.Create("GoToPageCommand", typeof(ICommand), typeof(ICommand));
        public static readonly BindableProperty PatientsTabProperty = BindableProperty.Create("PatientsTabStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty PatientsLabelProperty = BindableProperty.Create("PatientsLabelStyle", typeof(Style), typeof(Style));

        public static readonly BindableProperty MotifsTabProperty = BindableProperty.Create("MotifsTabStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty MotifsLabelProperty = BindableProperty.Create("MotifsLabelStyle", typeof(Style), typeof(Style));

        public static readonly BindableProperty LieuxTabProperty = BindableProperty.Create("LieuxTabStyle", typeof(Style), typeof(Style));
        public static readonly BindableProperty LieuxLabelProperty = BindableProperty.Create("LieuxLabelStyle", typeof(Style), typeof(Style));


        public static readonly BindableProperty LieuxIconProperty = BindableProperty.Create("LieuxIcon", typeof(ImageSource), typeof(ImageSource));
        public static readonly BindableProperty MotifsIconProperty = BindableProperty.Create("MotifsIcon", typeof(ImageSource), typeof(ImageSource));
        public static readonly BindableProperty PatientsIconProperty = BindableProperty.Create("PatientsIcon", typeof(ImageSource), typeof(ImageSource));
    
        public ICommand GoToPageCommand
        {
            get { return (ICommand)GetValue(GoToPageCommandProperty); }
        }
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

        public MCOPage()
        {
            
            try
            {
                InitializeComponent();
                // The context is assigned before the bindings are created, so each binding
                // resolves against MCOViewModel immediately. The later casts assume the locator
                // returns that type.
                BindingContext = App.Locator.MCOPage;
                
           
                this.SetBinding(GoToPageCommandProperty, "GoToPageCommand");
               
                this.SetBinding(PatientsTabProperty, "PatientsTabStyle");
                this.SetBinding(PatientsLabelProperty, "PatientsLabelStyle");

                this.SetBinding(MotifsTabProperty, "MotifsTabStyle");
                this.SetBinding(MotifsLabelProperty, "MotifsLabelStyle");

                this.SetBinding(LieuxTabProperty, "LieuxTabStyle");
                this.SetBinding(LieuxLabelProperty, "LieuxLabelStyle");
                
                this.SetBinding(LieuxIconProperty, "LieuxIcon");
                this.SetBinding(MotifsIconProperty, "MotifsIcon");
                this.SetBinding(PatientsIconProperty, "PatientsIcon");

                (BindingContext as MCOViewModel).PropertyChanged += Vm_PropertyChanged;
                // StackContent is emptied first so that isSelected adds only the view for the
                // current TabBarStatut. Without this step, its Contains checks could find a view
                // already present and skip it.
                StackContent.Children.Clear();
                isSelected((BindingContext as MCOViewModel).TabBarStatut);

            }
            catch (Exception e)
            {
                // Any failure in the setup sequence is logged, and the page is left as far as it
                // had got.
                ErrorLogger.ErrorLogg(e); 
            }
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler reacts to the name Statut but reads TabBarStatut from the sending view
            // model.
            if (e.PropertyName == "Statut")
            {
                isSelected((sender as MCOViewModel).TabBarStatut);
            }
        }

        /// <summary>
        /// Each branch acts only if the requested view is not already in StackContent, so repeating
        /// the same status is a no-op. An unmatched status also changes nothing. On a switch, the
        /// current child is removed and the requested view is added. The early returns stop a later
        /// branch from also firing.
        /// </summary>
        private void isSelected (TabBarStatut statut)
        {
            if (statut == TabBarStatut.Patients && !StackContent.Children.Contains(Patients))
            {
                StackContent.Children.Clear();
                // The locator view model is assigned only while BindingContext is null, so a
                // context set earlier, even by another path, is never replaced.
                if(Patients.BindingContext == null)
                {
                    Patients.SetValue(BindingContextProperty, App.Locator.MCOPatient);
                }
                StackContent.Children.Add(Patients);
                return;
            }
            if (statut == TabBarStatut.Lieux && !StackContent.Children.Contains(Lieux))
            {
                StackContent.Children.Clear();
                if (Lieux.BindingContext == null)
                {
                    Lieux.SetValue(BindingContextProperty, App.Locator.MCOLieu);
                }
                StackContent.Children.Add(Lieux);
                return;
            }
            if (statut == TabBarStatut.Motifs && !StackContent.Children.Contains(Motifs))
            {
                StackContent.Children.Clear();
                if (Motifs.BindingContext == null)
                {
                    Motifs.SetValue(BindingContextProperty, App.Locator.MCOMotif);
                }
                StackContent.Children.Add(Motifs);
                return;
            }
        }  
    };
}
