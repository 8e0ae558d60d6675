/*
 * Renders a bound collection of CustomListViewElement items as a stack of hand-built Grid rows.
 * The collection comes from the binding context's ListSource. When that property or the
 * collection's contents change, all children are cleared and AddRow rebuilds one row per item,
 * with the code and label above and a coloured bar and formatted value below.
 */
using BrasaTra.Utilities;
using BrasaTra.ViewModel.Composant;
using System.Collections.ObjectModel;
using BrasaTra.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Composant
{
    public partial class AlternativeListview : StackLayout
    {
        /// <summary>
        /// The property is registered under the name "ItemSourceProperty", which is the name
        /// PropertyChanged reports and the string the handler below compares against.
        /// </summary>
        public static BindableProperty ItemSourceProperty = BindableProperty.Create("ItemSourceProperty", typeof(ObservableCollection<CustomListViewElement>), typeof(ObservableCollection<CustomListViewElement>), null, BindingMode.TwoWay);

        public ObservableCollection<CustomListViewElement> ItemSource {
            get {
                return (ObservableCollection<CustomListViewElement>)GetValue(ItemSourceProperty);
            }
            set {
                SetValue(ItemSourceProperty, value);
            }
        }

        public AlternativeListview()
        {
            InitializeComponent();
            this.PropertyChanged += AlternativeListview_PropertyChanged;
            this.SetBinding(ItemSourceProperty,"ListSource");
        }

        void AlternativeListview_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {


            if (e.PropertyName == "ItemSourceProperty" && ItemSource != null)
            {
                // Removing before adding keeps a single subscription when the same collection is
                // set again or this handler is re-entered from a collection change.
                ItemSource.CollectionChanged -= ItemSource_CollectionChanged;
                ItemSource.CollectionChanged += ItemSource_CollectionChanged;
                Children.Clear();

                foreach (CustomListViewElement item in ItemSource)
                {
                    AddRow(item);
                }
            }
           
        }

        void ItemSource_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the collection, whether an add, remove or move, goes through the same
            // full rebuild as a newly assigned ItemSource.
            AlternativeListview_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ItemSourceProperty"));
        }

        void AddRow(CustomListViewElement item)
        {

            var grid = new Grid() { RowSpacing = 5, Margin = 5};

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });

            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });

            grid.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });

            grid.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            Label libelle = new Label();

            var message = new FormattedString();

            message.Spans.Add(new Span { Text = item.Code, FontAttributes = FontAttributes.Bold });
            message.Spans.Add(new Span { Text = " ", FontAttributes = FontAttributes.Bold });
            message.Spans.Add(new Span { Text = item.Libelle });

            libelle.FormattedText = message;

            StackLayout stack = new StackLayout() { Orientation = StackOrientation.Horizontal };

            BoxView box = new BoxView() { HeightRequest = 20, BackgroundColor = ColorsUtilities.GetColor(ColorTheme.Bleu), WidthRequest = item.BarWidth };

            // The item's Format is a composite format string applied to Value; for example, Format
            // "{0} %" with Value 12 displays "12 %".
            Label value = new Label() { Text = string.Format(item.Format,item.Value), Style = StaticStyle.ValueStyle };


            stack.Children.Add(box);
            stack.Children.Add(value);

            // Right and bottom bounds are exclusive, so both children span columns 0 and 1, with
            // the label on row 0 and the bar-and-value stack on row 1.
            grid.Children.Add(libelle, 0, 2, 0, 1);
            grid.Children.Add(stack, 0, 2, 1, 2);

            if (this.IsEnabled)
            {
                var tapGestureRecognizer = new TapGestureRecognizer();
                // The context is cast to CustomListViewModel, giving null for any other type; the
                // command is then bound to its ItemSelectedCommand, with the item's code as
                // parameter.
                tapGestureRecognizer.BindingContext = (this.BindingContext as CustomListViewModel);
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ItemSelectedCommand");
                tapGestureRecognizer.CommandParameter = item.Code;
                grid.GestureRecognizers.Add(tapGestureRecognizer);
            }

            Children.Add(grid);
        }

        public void executeTruc(object o)
        {

        }
    }
}
