/*
 * Draws a pie chart with one coloured button per slice and a floating tooltip comparing a slice's
 * previous and current values. Slice taps on the chart and button clicks both go through
 * OnZoneChanged. It keeps the chart selection, button colours, tooltip position and the view
 * model's SelectedPiece in step, using lastIndex as the record of the selected slice. Each new
 * binding context rebuilds the buttons and the tooltip, whose labels are bound to the view model
 * captured when it was built.
 */
using System;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Utilities;
using BrasaTra.ViewModel.Composant;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class PieChart : StackLayout
    {
        private List<Button> buttons = new List<Button>();
        private Frame tooltip;
        private PieChartViewModel _vm;

        /// <summary>
        /// -1 means no slice is selected; otherwise it holds the selected slice index.
        /// </summary>
        private int lastIndex = -1;

        public PieChart()
        {
            try
            {
                InitializeComponent();

                // Chart taps have already selected the point, so setSelection is false and only
                // the rest of the display is updated.
                ChartPie.SelectionChanged += (a, b) => OnZoneChanged(ChartPieSerie.SelectedDataPointIndex, false);
                BindingContextChanged += PieChart_BindingContextChanged;
            }
            catch (Exception err)
            {
                ErrorLogger.ErrorLogg(err);
            }
        }

        void PieChart_BindingContextChanged(object sender, EventArgs e)
        {
            _vm = BindingContext as PieChartViewModel;
            if (_vm == null || _vm.PieSeriesData.Count == 0)
            {
                return;
            }
            _vm.SelectedPiece = _vm.PieSeriesData[0];

            // On a rebind the old buttons, grid cells and tooltip are discarded and the selection
            // reset, so no stale index reaches the new data.
            if (buttons.Count != 0)
            {
                buttons.Clear();
                grid.Children.Clear();
                gridLayout.Children.Remove(tooltip);
                tooltip = null;
                lastIndex = -1;
            }

            for (var i = 0; i < _vm.PieSeriesData.Count(); i++)
            {
                // tmp copies i because the for loop variable is shared by every closure; without
                // it each button would report the final count.
                var tmp = i;
                buttons.Add(CreateButton(_vm.PieSeriesData[i].Libelle, BrasaTra.Helper.StaticStyle.PlainButton,
                    (o, s) => OnZoneChanged(tmp,true)));
            }

            // Layout uses four columns when every label is under 20 characters and two otherwise;
            // for example six short labels put index 5 at column 1, row 1.
            var max = _vm.PieSeriesData.Select(er => er.Libelle.Length).Max();

            for (var index = 0; index < buttons.Count(); index++)
            {
                var v = buttons[index];
                SetButtonColor(index, false);
                v.Text = _vm.PieSeriesData[index].Libelle;
                if (max < 20)
                {
                    grid.Children.Add(v, index % 4, index / 4);
                }
                else
                {
                    grid.Children.Add(v, index % 2, index / 2);
                }
            }

            if (tooltip == null)
            {
                tooltip = GetToolTip();
                gridLayout.Children.Add(tooltip);
            }
        }

        /// <summary>
        /// A selected button is blue with white text; otherwise it takes its slice colour from
        /// ColorModel, with dark text for indexes 0 to 3 and white for the rest.
        /// </summary>
        private void SetButtonColor(int index, bool isSelected)
        {
            if (isSelected)
            {
                buttons[index].BackgroundColor = ColorsUtilities.GetColor(ColorTheme.Bleu);
                buttons[index].TextColor = Color.White;
                return;
            }
            buttons[index].BackgroundColor = _vm.ColorModel[index];
            if (index / 4 == 0)
            {
                buttons[index].TextColor = Color.FromRgb(79, 69, 94);
            }
            else
            {
                buttons[index].TextColor = Color.White;
            }
        }
        //*************************Définition des labels du tooltip
        private Frame GetToolTip()
        {
            var tooltip1 = new Frame
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                OutlineColor = Color.Gray,
                BackgroundColor = Color.Silver,
                Padding = 2,
                HasShadow = true
            };

            var tooltipLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
            Padding = new Thickness(0,10) };
            var tooltipLeft = new StackLayout();
            tooltipLayout.Children.Add(tooltipLeft);

            var sep = new Frame
            {
                Padding = 0,
                WidthRequest = 1,
                BackgroundColor = Color.Black
            };
            tooltipLayout.HorizontalOptions = LayoutOptions.Center;
            // The separator and left column show only when DisplayPreviousYear is true, leaving
            // the current-value column alone otherwise.
            sep.SetBinding(Frame.IsVisibleProperty, new Binding("DisplayPreviousYear"));
            tooltipLayout.Children.Add(sep);

            var tooltipRight= new StackLayout
            {
            };
            tooltipLayout.Children.Add(tooltipRight);
            tooltipLeft.VerticalOptions = LayoutOptions.Center;
            tooltipLeft.HorizontalOptions = LayoutOptions.Center;
            tooltipLeft.BackgroundColor = Color.White;
            tooltipLeft.BindingContext = _vm;
            tooltipLeft.SetBinding(StackLayout.IsVisibleProperty, new Binding("DisplayPreviousYear"));
            tooltipLeft.Padding = new Thickness(20,0);

            tooltipRight.VerticalOptions = LayoutOptions.Center;
            tooltipRight.HorizontalOptions = LayoutOptions.Center;
            tooltipRight.BackgroundColor = Color.White;
            tooltipRight.BindingContext = _vm;
            tooltipRight.Padding = new Thickness(20, 0);

            tooltipLayout.VerticalOptions = LayoutOptions.Fill;
            tooltipLayout.HorizontalOptions = LayoutOptions.Fill;
            tooltipLayout.BackgroundColor = Color.White;
            tooltipLayout.BindingContext = _vm;

            tooltipLeft.Children.Add(GetLabel("PreviousYear", StaticStyle.LabelYear));
            tooltipLeft.Children.Add(GetLabel("Libelle", StaticStyle.LabelAge));
            tooltipLeft.Children.Add(GetLabel("PreviousValue", StaticStyle.LabelPercentage, "{0:0.0}%"));

            var curY = GetLabel("CurrentYear", StaticStyle.LabelYear);
            // The current year heading is hidden together with the previous-year column, so a lone
            // column shows no year.
            curY.SetBinding(Label.IsVisibleProperty, new Binding("DisplayPreviousYear"));
            tooltipRight.Children.Add(curY);
            tooltipRight.Children.Add(GetLabel("Libelle", StaticStyle.LabelAge));
            tooltipRight.Children.Add(GetLabel("CurrentValue", StaticStyle.LabelPercentage, "{0:0.0}%"));

            tooltip1.Content = tooltipLayout;
            tooltip1.IsVisible = false;
            return tooltip1;
        }

        private Label GetLabel(string property, Style style, string format = null)
        {
            var label = new Label { TextColor = ColorsUtilities.GetColor(ColorTheme.Aubergine) };
            label.HorizontalOptions = LayoutOptions.Center;
            label.Style = style;
            // The optional format is applied by the binding; with "{0:0.0}%" a value of 12.34 is
            // shown as 12.3%.
            label.SetBinding(Label.TextProperty, new Binding(property, BindingMode.Default, null, null, format));
            return label;
        }

        //*************************Gère le changement de sélection sur le pie chart
        private void OnZoneChanged(int zoneindex, bool setSelection)
        {
            if (lastIndex != -1)
            {
                SetButtonColor(lastIndex, false);
            }
            //nouvelle sélection
            if (lastIndex != zoneindex)
            {
                // A different slice: the selection colour is set to blue, a button click also
                // moves the chart selection, and lastIndex is read back from the chart.
                ChartPieSerie.SelectedDataPointColor = ColorsUtilities.GetColor(ColorTheme.Bleu);
                if (setSelection)
                {
                    ChartPieSerie.SelectedDataPointIndex = zoneindex;
                }
                MoveTooltip(zoneindex);
                SetButtonColor(zoneindex, true);
                tooltip.IsVisible = true;
                lastIndex = ChartPieSerie.SelectedDataPointIndex;
            }
            else //désélection
            {
                if (lastIndex == -1)
                {
                    ChartPieSerie.SelectedDataPointColor = ColorsUtilities.GetColor(ColorTheme.Bleu);
                    SetButtonColor(zoneindex, true);
                }
                else
                {
                    // Tapping the selected slice again leaves it selected in the chart, so its
                    // selected colour is set back to its own ColorModel colour to make it look
                    // unselected.
                    ChartPieSerie.SelectedDataPointColor = _vm.ColorModel[zoneindex];
                    SetButtonColor(zoneindex, false);
                }
                
                tooltip.IsVisible = false;
                lastIndex = -1;
            }
            _vm.SelectedPiece = _vm.PieSeriesData[zoneindex];
        }

        private void MoveTooltip(int index)
        {
            // The tooltip moves a quarter of the chart width from the centre.
            var offsetY = ChartPie.Width / 4d;

            // angle is the slice midpoint as a percentage of the total; for values 10, 30, 60,
            // index 1 gives (10 + 15) / 100 × 100 = 25 and index 2 gives 70.
            var angle = ((_vm.PieSeriesData.Take(index).Sum(d => d.Value) + _vm.PieSeriesData[index].Value / 2) / _vm.PieSeriesData.Sum(d => d.Value)) * 100.0;
            // Midpoints strictly between 25 and 75 move the tooltip up (negative TranslationY),
            // others move it down; index 2 above goes up, index 1 at exactly 25 goes down.
            if (angle > 25 && angle < 75)
            {
                offsetY *= -1;
            }
            tooltip.TranslationY = offsetY;
        }

        private static Button CreateButton(string text, Style style, EventHandler h)
        {
            var button = new Button { Text = text };
            button.Style = style;
            button.Clicked += h;
            return button;
        }
    }
}
