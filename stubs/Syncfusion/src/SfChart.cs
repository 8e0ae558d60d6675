// Stand-in for Syncfusion's SfChart for Xamarin.Forms (a paid package, not available here),
// written from the app's calls: it holds the series data, the colours and the selected point,
// and raises SelectionChanged when the host selects a point. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public enum ChartColorPalette { Custom }

    public class ChartColorModel : Element
    {
        public static readonly BindableProperty CustomBrushesProperty = BindableProperty.Create("CustomBrushes", typeof(IList<Color>), typeof(ChartColorModel));

        public ChartColorPalette Palette { get; set; }
    }

    public abstract class ChartSeries : Element
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(ChartSeries));

        ChartColorModel _colorModel;

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
        public bool EnableDataPointSelection { get; set; }
        public int SelectedDataPointIndex { get; set; } = -1;
        public Color SelectedDataPointColor { get; set; }

        public ChartColorModel ColorModel
        {
            get { return _colorModel; }
            set { _colorModel = value; Adopt(value); }
        }

        public override IEnumerable<Element> LogicalChildren => _colorModel == null ? new Element[0] : new Element[] { _colorModel };
    }

    public class PieSeries : ChartSeries
    {
    }

    public class ChartSelectionEventArgs : EventArgs
    {
    }

    public class SfChart : View
    {
        readonly ElementCollection<ChartSeries> _series;

        public SfChart()
        {
            _series = new ElementCollection<ChartSeries>(this);
        }

        public event EventHandler<ChartSelectionEventArgs> SelectionChanged;

        public IList<ChartSeries> Series => _series;

        public override IEnumerable<Element> LogicalChildren => _series;

        /// <summary>The host's selection of a point, as a finger on the chart.</summary>
        public void SelectDataPoint(ChartSeries series, int index)
        {
            series.SelectedDataPointIndex = index;
            SelectionChanged?.Invoke(this, new ChartSelectionEventArgs());
        }
    }
}
