/*
 * Builds a pie chart of bound Libelle and Value points, coloured from a bound brush list.
 */
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class PieChart
    {
        SfChart ChartPie;
        PieSeries ChartPieSerie;
        Grid gridLayout;
        Grid grid;

        void InitializeComponent()
        {
            ChartPieSerie = new PieSeries
            {
                XBindingPath = "Libelle",
                YBindingPath = "Value",
                EnableDataPointSelection = true,
                ColorModel = new ChartColorModel { Palette = ChartColorPalette.Custom }
            };
            ChartPieSerie.SetBinding(ChartSeries.ItemsSourceProperty, "PieSeriesData");
            ChartPieSerie.ColorModel.SetBinding(ChartColorModel.CustomBrushesProperty, "ColorModel");
            ChartPie = new SfChart();
            ChartPie.Series.Add(ChartPieSerie);
            ChartPie.SetBinding(HeightRequestProperty, "HauteurPieChart");

            gridLayout = new Grid();
            gridLayout.Children.Add(ChartPie);
            grid = new Grid();
            Children.Add(gridLayout);
            Children.Add(grid);
        }
    }
}
