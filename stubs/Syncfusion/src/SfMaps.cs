// Stand-in for Syncfusion's SfMaps for Xamarin.Forms (a paid package, not available here),
// written from the app's calls: it holds the layers, their items and shape settings and the
// selected shape, and raises ShapeSelected when the host selects a shape. It draws nothing.
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SfMaps.XForms
{
    public delegate void ShapeSelectedEventHandler(object selectedItem);

    public class ShapeSetting : Element
    {
        public static readonly BindableProperty ShapeFillProperty = BindableProperty.Create("ShapeFill", typeof(Color), typeof(ShapeSetting), Color.Default);
        public static readonly BindableProperty SelectedShapeColorProperty = BindableProperty.Create("SelectedShapeColor", typeof(Color), typeof(ShapeSetting), Color.Default);
    }

    public class ShapeFileLayer : Element
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(ShapeFileLayer));

        public event ShapeSelectedEventHandler ShapeSelected;

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public string ShapeIDPath { get; set; }
        public ShapeSetting ShapeSettings { get; } = new ShapeSetting();
        public object SelectedItem { get; set; }

        /// <summary>The host's tap on the shape that shows this item.</summary>
        public void SelectShape(object item)
        {
            SelectedItem = item;
            ShapeSelected?.Invoke(item);
        }
    }

    public class SfMaps : View
    {
        readonly ElementCollection<ShapeFileLayer> _layers;

        public SfMaps()
        {
            _layers = new ElementCollection<ShapeFileLayer>(this);
        }

        public IList<ShapeFileLayer> Layers => _layers;

        public override IEnumerable<Element> LogicalChildren => _layers;

        public void ClearSelection()
        {
            foreach (var layer in _layers)
            {
                layer.SelectedItem = null;
            }
        }
    }
}
