/*
 * Code-behind for a scrollable view that draws a stacked-bar chart with a legend. ItemSource is
 * bound to the context's IKClasseAgeList. The first binding-context change sets the chapo's
 * UniteCompte from the open accordion, falling back to the first ChapoValue key. Replacing
 * ItemSource with a non-null collection triggers a full redraw. The redraw empties IKGraph and
 * Legend, adds one row element per item, then builds legend cells from the first item's bars.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.ListElement;
using BrasaTra.View.Composant;
using BrasaTra.ViewModel.Composant;
using BrasaTra.ViewModel.HAD;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace BrasaTra.View.Pages.HAD
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HADMotif : ScrollView
    {
        /// <summary>
        /// The registered name "ItemSourceProperty" is also the PropertyName raised on change,
        /// which is why the handler compares against that exact string.
        /// </summary>
        public static BindableProperty ItemSourceProperty = BindableProperty.Create("ItemSourceProperty", typeof(ObservableCollection<StackBar>), typeof(ObservableCollection<StackBar>), null, BindingMode.OneWay);

        public ObservableCollection<StackBar> ItemSource
        {
            get { return (ObservableCollection<StackBar>) GetValue(ItemSourceProperty); }
            set{ SetValue(ItemSourceProperty,value);}
        }
        public HADMotif()
        {
                InitializeComponent();
                // The binding is set before the PropertyChanged subscription, so a value resolved
                // at this point does not trigger a redraw.
                this.SetBinding(ItemSourceProperty, "IKClasseAgeList");            
                PropertyChanged += HADMotif_PropertyChanged;
                BindingContextChanged += this.HADMotif_BindingContextChanged;
        }

        void HADMotif_BindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext != null)
            {
                var vm = BindingContext as HADMotifViewModel;
                var accordion = vm.ListAccordion.
                    Where(a => a.IsContentVisible).
                    FirstOrDefault();
                vm.ChapoVM.UniteCompte = (accordion == null ?
                    vm.ChapoVM.ChapoValue.First().Key :
                    accordion.UniteCompte);

            }
        }

        void HADMotif_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only replacing the whole collection redraws; items added to or removed from the
            // current ObservableCollection are not picked up here. A null ItemSource leaves the
            // previous bars and legend in place.
            if (e.PropertyName == "ItemSourceProperty" &&ItemSource!=null)
            {
                IKGraph.Children.Clear();
                Legend.Children.Clear();
                SetRow();
                SetLegend();

            }
        }

        void SetRow()
        {
            foreach (var item in ItemSource)
            {
                IKGraph.Children.Add(new IKClasseAgeSingleElement() { BindingContext = item });
            }
        }

        void SetLegend()
        {
            // The legend uses only the first item's ValuesBar, and an empty ItemSource leaves it
            // blank. Each entry becomes a label over a 10-unit colour strip in column i of row 0.
            // For example, three entries fill columns 0, 1 and 2.
            var item = ItemSource.FirstOrDefault();
            if (item == null)
            {
                return;
            }
            int i = 0;
            foreach (var item1 in item.ValuesBar)
            {

                var l = new Label() { Text = item1.Libelle,HorizontalOptions = LayoutOptions.Center,FontSize = 10};
                var b = new StackLayout() { BackgroundColor = item1.Color, HorizontalOptions = LayoutOptions.FillAndExpand,HeightRequest = 10 };
                var s = new StackLayout();
                s.Children.Add(l);
                s.Children.Add(b);
                Legend.Children.Add(s, i, 0);
                i++;
            }
        }

	}
}
