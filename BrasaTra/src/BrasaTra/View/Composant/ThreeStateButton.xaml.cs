/*
 * Shows a three-way selector made of three tappable image stacks and a label, and keeps the chosen
 * state in ButtonToggle.Status. Tapping a stack selects that state directly, while ToggleCommand
 * cycles from Image1 to Image2 to Image3 and back. Both paths go through UpdateStatus, which
 * reorders the grid children so the label sits beside the selected image and switches each image
 * between its on and off source. The constructor draws the Image1 look without reordering the
 * grid. The first non-null binding context triggers Initialize, which applies the current Status
 * once and is then blocked by _initialized.
 */
using System;
using System.Windows.Input;
using BrasaTra.ListElement;
using GalaSoft.MvvmLight.Command;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Composant
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThreeStateButton
    {
        /// <summary>
        /// The default binding mode is TwoWay, so a binding can replace the element the constructor
        /// creates. UpdateStatus reads its images and labels from whichever element is current.
        /// </summary>
        public static BindableProperty ButtonProperty = BindableProperty.Create(propertyName: "ButtonProperty",
            returnType: typeof(ThreeStateButtonElement),
            declaringType: typeof(ThreeStateButtonElement), defaultBindingMode: BindingMode.TwoWay);

        public ThreeStateButtonElement ButtonToggle
        {
            get { return (ThreeStateButtonElement)GetValue(ButtonProperty); }
            set { SetValue(ButtonProperty, value); }
        }

        /// <summary>
        /// Set after the first Initialize, so later binding context changes do not redo the layout.
        /// </summary>
        private bool _initialized;

        public ThreeStateButton()
        {
            try
            {
                InitializeComponent();
                ButtonToggle = new ThreeStateButtonElement();

                // Each tap jumps straight to its own state. Tapping the image that is already
                // selected just reapplies the same layout.
                Image1Stack.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new RelayCommand(() => UpdateStatus(SwitchImageStatus.Image1))
                });
                Image2Stack.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new RelayCommand(() => UpdateStatus(SwitchImageStatus.Image2))
                });
                Image3Stack.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new RelayCommand(() => UpdateStatus(SwitchImageStatus.Image3))
                });

                // Only the image sources and the label are set here; the grid keeps its declared
                // order until UpdateStatus first runs.
                ButtonToggle.Status = SwitchImageStatus.Image1;
                Image1.Source = ButtonToggle.Image1.ImageOn;
                Image2.Source = ButtonToggle.Image2.ImageOff;
                Image3.Source = ButtonToggle.Image3.ImageOff;
                Libelle.Text = ButtonToggle.LabelImage1;
                BindingContextChanged += ThreeStateButton_BindingContextChanged;
            }
            catch (Exception e)
            {

                // Any failure during construction, including the gesture setup, is logged and
                // swallowed, and the control is left partly built.
                ErrorLogger.ErrorLogg(e);
            }
        }

        void ThreeStateButton_BindingContextChanged(object sender, EventArgs e)
        {
            // Initialize runs only when a context is set, not when it is cleared.
            if (BindingContext != null)
            {
                Initialize();
            }
        }

        //For some reason don´t know Initialize does not get called in the constructor, so I have to do this
        public void Initialize()
        {
            if (_initialized)
                return;

            UpdateStatus(ButtonToggle.Status);
            _initialized = true;
        }

        private void UpdateStatus(SwitchImageStatus newStatus)
        {
            try
            {
                //Remove current items and add them in a different order
                GridToggle.Children.RemoveAt(3);
                GridToggle.Children.RemoveAt(2);
                GridToggle.Children.RemoveAt(1);

                switch (newStatus)
                {
                    case SwitchImageStatus.Image1:
                        // The label spans the three columns right after the selected image:
                        // columns 1–3 here, 2–4 for Image2 and 3–5 for Image3. The stacks after it
                        // move right, so here Image2Stack goes to column 5.
                        GridToggle.Children.Add(Libelle,1, 4, 0,1);
                        GridToggle.Children.Add(Image2Stack, 5, 0);
                        GridToggle.Children.Add(Image3Stack,6, 0);


                        // The selected image gets its on source and a white stack background; the
                        // others get their off sources on light grey. Each image's parent must be
                        // a StackLayout, otherwise the cast yields null and the exception lands in
                        // the catch.
                        Image1.Source = ButtonToggle.Image1.ImageOn;
                        ((Image1).Parent as StackLayout).BackgroundColor = Color.White;
                        Image2.Source = ButtonToggle.Image2.ImageOff;
                        ((Image2).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                        Image3.Source = ButtonToggle.Image3.ImageOff;
                        ((Image3).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                        Libelle.Text = ButtonToggle.LabelImage1;
                        // Status is written last, so if any step above throws, the stored state
                        // keeps its old value.
                        ButtonToggle.Status = SwitchImageStatus.Image1;
                        break;
                    case SwitchImageStatus.Image2:
                        GridToggle.Children.Add(Image2Stack,1, 0);
                        GridToggle.Children.Add(Libelle, 2, 5, 0, 1);
                        GridToggle.Children.Add(Image3Stack,6, 0);

                        Image1.Source = ButtonToggle.Image1.ImageOff;
                        ((Image1).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                        Image2.Source = ButtonToggle.Image2.ImageOn;
                        ((Image2).Parent as StackLayout).BackgroundColor = Color.White;
                        Image3.Source = ButtonToggle.Image3.ImageOff;
                        ((Image3).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                        Libelle.Text = ButtonToggle.LabelImage2;
                        ButtonToggle.Status = SwitchImageStatus.Image2;
                        break;
                    
                    case SwitchImageStatus.Image3:
                        GridToggle.Children.Add(Image2Stack,1, 0);
                        GridToggle.Children.Add(Image3Stack, 2, 0);
                        GridToggle.Children.Add(Libelle,3, 6, 0,1);

                        Image1.Source = ButtonToggle.Image1.ImageOff;
                        ((Image1).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                        Image2.Source = ButtonToggle.Image2.ImageOff;
                        ((Image2).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                        Image3.Source = ButtonToggle.Image3.ImageOn;
                        ((Image3).Parent as StackLayout).BackgroundColor = Color.White;
                        Libelle.Text = ButtonToggle.LabelImage3;
                        ButtonToggle.Status = SwitchImageStatus.Image3;
                        break;
                }
            }
            catch (Exception e)
            {

                // Failures are only logged, and the grid may be left with children already
                // removed.
                ErrorLogger.ErrorLogg(e);
            }
        }


        private ICommand _toggleCommand;
        /// <summary>
        /// The command is created on first access and the same instance is reused afterwards.
        /// </summary>
        public ICommand ToggleCommand => _toggleCommand ?? (_toggleCommand = new RelayCommand(ExecuteToggle));
 
        private void ExecuteToggle()
        {
            // Starting from the current value means an enum value not listed below leaves the
            // state unchanged, but the layout still runs again.
            var newVal =  ButtonToggle.Status;

            switch (ButtonToggle.Status)
            {
                // For example, Image3 goes back to Image1, so repeated toggles cycle through all
                // three states.
                case SwitchImageStatus.Image1:
                    newVal = SwitchImageStatus.Image2;
                    break;
                case SwitchImageStatus.Image2:
                    newVal = SwitchImageStatus.Image3;
                    break;
                case SwitchImageStatus.Image3:
                    newVal = SwitchImageStatus.Image1;
                    break;
            }

            UpdateStatus(newVal);
        }
    }
}
