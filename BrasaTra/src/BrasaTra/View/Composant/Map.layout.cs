/*
 * Builds a region map from bound items, matched to shapes by NomRegion, above its bound figures.
 */
using Syncfusion.SfMaps.XForms;
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public partial class Map
    {
        SfMaps mapFrance;
        ShapeFileLayer layer;
        Grid DomTom;

        void InitializeComponent()
        {
            layer = new ShapeFileLayer { ShapeIDPath = "NomRegion" };
            layer.SetBinding(ShapeFileLayer.ItemsSourceProperty, "ItemSource");
            layer.ShapeSettings.SetBinding(ShapeSetting.ShapeFillProperty, "FillColor");
            layer.ShapeSettings.SetBinding(ShapeSetting.SelectedShapeColorProperty, "SelectedColor");
            mapFrance = new SfMaps();
            mapFrance.Layers.Add(layer);
            DomTom = new Grid();
            NomRegion = Layouts.Text("NomRegion", true);

            Children.Add(mapFrance);
            Children.Add(DomTom);
            Children.Add(NomRegion);
            Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { Layouts.Text("LabelTauxRecoursBrut"), Layouts.Text("RecoursBrut", true, ": {0}") } });
            Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { new CustomLabel { Text = "Taux standardisé" }, Layouts.Text("RecoursStandardise", true, ": {0}") } });
            Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { Layouts.Text("ValueLabel"), Layouts.Text("NbrSejour", true) } });
        }
    }
}
