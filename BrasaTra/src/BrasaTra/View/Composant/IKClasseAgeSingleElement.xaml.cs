/*
 * Draws a horizontal stacked bar and a matching legend from a list of StackChartElement values.
 * ItemSource is bound to "ValuesBar" on the binding context. Whenever that property is set to a
 * non-null collection, the PropertyChanged handler empties ValueBar and ValueLegende, and SetItem
 * rebuilds both with one coloured BoxView and one legend cell per element, in list order. Changing
 * items inside the collection does not trigger a rebuild here; only assigning a new value to the
 * property does.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using BrasaTra.ListElement;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Composant
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IKClasseAgeSingleElement
    {
        public static BindableProperty ItemSourceProperty = BindableProperty.Create(propertyName: "ItemSourceProperty",
            returnType: typeof(ObservableCollection<StackChartElement>),
            declaringType: typeof(ObservableCollection<StackChartElement>), defaultBindingMode: BindingMode.TwoWay);

        public ObservableCollection<StackChartElement> ItemSource
        {
            get { return (ObservableCollection<StackChartElement>)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }

        public IKClasseAgeSingleElement()
        {
            InitializeComponent();
            SetBinding(ItemSourceProperty, "ValuesBar");
            PropertyChanged += IKClasseAgeSingleElement_PropertyChanged;
        }

        void IKClasseAgeSingleElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property is registered under the string "ItemSourceProperty", which is exactly
            // what nameof yields here, so this check fires on ItemSource changes.
            if (e.PropertyName == nameof(ItemSourceProperty))
            {
                if (ItemSource != null)
                {
                    ValueBar.Children.Clear();
                    ValueLegende.Children.Clear();
                    SetItem(ItemSource.ToList());
                }
            }
        }

        private void SetItem(List<StackChartElement> list)
        {
            //Initialize values
            var sum = list.Select(e => e.Value).Sum();
            int cpt = 0;
            foreach (var element in list )
            {
                // Each bar's width is its share of the total times 95% of the screen width. For
                // example, values 0.2, 0.3 and 0.5 on a 400-wide screen give 76, 114 and 190.
                var barItem = new BoxView()
                {
                    BackgroundColor = element.Color,
                    HeightRequest = 25,
                    WidthRequest = (element.Value / sum) * (App.ScreenWidth * .95)
                };

                var statStack= new StackLayout(){Orientation = StackOrientation.Horizontal,HorizontalOptions = LayoutOptions.Center};
                statStack.Children.Add(new StackLayout(){WidthRequest = 5, HeightRequest = 5, BackgroundColor = element.Color, VerticalOptions = LayoutOptions.Center});
               
                // P1 formats the element's own value, not its share of the sum, so 0.3 shows as
                // 30.0 %. The legend matches the bar widths only when the values already add up to
                // 1.
                statStack.Children.Add(new Label() { Text = $"{element.Value:P1}"});
                // cpt is the legend grid column, so the entries sit side by side in row 0 in list
                // order.
                ValueLegende.Children.Add(statStack,cpt,0);
                ValueBar.Children.Add(barItem);
                cpt++;
            }
        }
    }
}
