/*
 * A two-state version of the same selector, with a bool Status, two images and a label in
 * GridToggle. One tap recognizer bound to ToggleCommand is attached to the whole control and to
 * both images. Each tap flips Status through UpdateStatus, which moves the label to the side of
 * the active image and switches the image sources and backgrounds. As in the three-state control,
 * the constructor only sets the initial sources, and the first non-null binding context calls
 * Initialize once to apply the stored Status.
 */
using System;
using System.Linq;
using System.Windows.Input;
using BrasaTra.ListElement;
using GalaSoft.MvvmLight.Command;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Composant
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ToggleButton
    {
        public static BindableProperty ButtonProperty = BindableProperty.Create(propertyName: "ButtonProperty",
            returnType: typeof(ToggleButtonElement),
            declaringType: typeof(ToggleButtonElement), defaultBindingMode: BindingMode.TwoWay);

        public ToggleButtonElement ButtonToggle
        {
            get { return (ToggleButtonElement)GetValue(ButtonProperty); }
            set { SetValue(ButtonProperty, value); }
        }

        private bool _initialized;

        public ToggleButton()
        {
            try
            {
                InitializeComponent();
                ButtonToggle = new ToggleButtonElement();
                // Reading ToggleCommand here creates the shared RelayCommand, so the same command
                // handles every tap.
                var toggleGesture = new TapGestureRecognizer()
                {
                    Command = ToggleCommand
                };
                GestureRecognizers.Add(toggleGesture);
                // Status starts false, but the images and label are given their on look here. The
                // first Initialize call redraws them for false, with Image2 on and LabelOff.
                ButtonToggle.Status = false;
                Image1.Source = ButtonToggle.Image1.ImageOn;
                Image2.Source = ButtonToggle.Image2.ImageOff;
                Image1.GestureRecognizers.Add(toggleGesture);
                Image2.GestureRecognizers.Add(toggleGesture);
                Libelle.Text = ButtonToggle.LabelOn;
                BindingContextChanged += Toggle_BindingContextChanged;
            }
            catch (Exception e)
            {

                ErrorLogger.ErrorLogg(e);
            }
        }

        void Toggle_BindingContextChanged(object sender, EventArgs e)
        {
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

        private void UpdateStatus(bool newStatus)
        {
            //Remove current items and add them in a different order
            var first = GridToggle.Children.ElementAt(1);
            var second = GridToggle.Children.ElementAt(2);
            GridToggle.Children.RemoveAt(2);
            GridToggle.Children.RemoveAt(1);

            Xamarin.Forms.View left = null;
            Xamarin.Forms.View right = null;

            // The exact-type test finds the Label whichever order the two children are currently
            // in, so repeated calls keep treating it as left. A subclass of Label would not match
            // this test.
            if (typeof(Label) == first.GetType())
            {
                right = second;
                left = first;
            }
            else
            {
                right = first;
                left = second;
            }

            
            // Example: when Status is false, a tap gives true, so the label spans columns 1–3 and
            // the other view sits in column 4. False puts the other view in column 1 and the label
            // in columns 2–4.
            if (newStatus) //True
            {
                //1st and fourth cell are merged so Centered takes the total width
                GridToggle.Children.Add(left, 1,4,0,1);
                GridToggle.Children.Add(right,4, 0);

                Image1.Source = ButtonToggle.Image1.ImageOn;
                ((Image1).Parent as StackLayout).BackgroundColor = Color.White;
                Image2.Source = ButtonToggle.Image2.ImageOff;
                ((Image2).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                Libelle.Text = ButtonToggle.LabelOn;
            }
            else
            {
                GridToggle.Children.Add(right,1, 0);
                GridToggle.Children.Add(left,2, 5,0,1);

                Image1.Source = ButtonToggle.Image1.ImageOff;
                ((Image1).Parent as StackLayout).BackgroundColor = Utilities.ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair);
                Image2.Source = ButtonToggle.Image2.ImageOn;
                ((Image2).Parent as StackLayout).BackgroundColor = Color.White;
                Libelle.Text = ButtonToggle.LabelOff;
            }

            // Status is written only after the grid and images are updated, and ExecuteToggle
            // reads it to work out the next value.
            ButtonToggle.Status = newStatus;
        }

        private ICommand _toggleCommand;
        public ICommand ToggleCommand => _toggleCommand ?? (_toggleCommand = new RelayCommand(ExecuteToggle));

        private void ExecuteToggle()
        {
            // Each tap inverts the stored Status; for example, true becomes false.
            UpdateStatus(!ButtonToggle.Status);
        }
    }
}
