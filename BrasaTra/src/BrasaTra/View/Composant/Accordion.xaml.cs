/*
 * Code-behind for a collapsible StackLayout that shows or hides its AccordionContent child by
 * adding it to or removing it from Children. A tap on Header flips the view model's
 * IsContentVisible flag and passes the new value to UpdateAccordion. The view model is read from
 * BindingContext in the constructor and again on every BindingContextChanged. When a view model
 * arrives, the information icon gets a tap recognizer bound to InformationCommand, and the content
 * starts hidden if IsContentVisible is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BrasaTra.Helper;
using BrasaTra.ViewModel.Composant;

namespace BrasaTra.View.Composant
{
    public partial class Accordion : StackLayout
    {
        /// <summary>
        /// Cast from BindingContext; null when the context is not an AccordionViewModel.
        /// </summary>
        AccordionViewModel vm;
        private IList<Xamarin.Forms.View> Content
        {
            // The getter returns the live Children list of AccordionContent; the setter clears it,
            // then adds each view of value in order.
            get => AccordionContent.Children;
            set
            {
                AccordionContent.Children.Clear();
                foreach (var item in value)
                {
                    AccordionContent.Children.Add(item);
                }
            }
        }

        public Accordion()
        {
            InitializeComponent();
            if (BindingContext != null)
            {
                vm = BindingContext as AccordionViewModel;
            }
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += Tap_Tapped;

            Header.GestureRecognizers.Add(tapGestureRecognizer);
            BindingContextChanged += Accordion_BindingContextChanged;
        }

        private void Accordion_BindingContextChanged(object sender, EventArgs e)
        {
            vm = BindingContext as AccordionViewModel;
            // The count check keeps the information icon to one recognizer, however often
            // BindingContext changes.
            if (vm != null && InformationIcon.GestureRecognizers.Count == 0)
            {
                var informationTap = new TapGestureRecognizer();
                informationTap.BindingContext = vm;
                informationTap.SetBinding(TapGestureRecognizer.CommandProperty, "InformationCommand");
                InformationIcon.GestureRecognizers.Add(informationTap);
            }

            if (vm != null && !vm.IsContentVisible)
            {
                Children.Remove(AccordionContent);
            }
        }
        bool isAccordionDisappeared = false;
        bool IsAccordionDisappeared
        {
            get => isAccordionDisappeared;
            set
            {
                isAccordionDisappeared = value;
                this.OnPropertyChanged("IsAccordionDisappeared");
            }
        }
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Setting IsAccordionDisappeared to either value raises this name, so any assignment
            // hides the content.
            if (propertyName == "IsAccordionDisappeared")
            {
                Children.Remove(AccordionContent);
            }
        }
        public void UpdateAccordion(bool isShow)
        {
            if (!isShow)
            {
                Children.Remove(AccordionContent);
                return;
            }
            // Add appends, so the content returns at the end of the layout's Children.
            Children.Add(AccordionContent);
        }

        public void Tap_Tapped(object sender, EventArgs e)
        {
            vm.IsContentVisible = !vm.IsContentVisible;
            UpdateAccordion(vm.IsContentVisible);
        }

    }

}
