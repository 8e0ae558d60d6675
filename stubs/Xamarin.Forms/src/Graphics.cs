// Stand-in for Xamarin.Forms (not available here): colours, image sources, styles, sizes,
// the device and the attributes the app's code uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Xamarin.Forms
{
    public struct Color
    {
        public Color(double r, double g, double b, double a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public static Color Default => new Color(-1, -1, -1, -1);
        public static Color White => FromRgb(255, 255, 255);
        public static Color Black => FromRgb(0, 0, 0);
        public static Color Gray => FromRgb(128, 128, 128);
        public static Color Silver => FromRgb(192, 192, 192);

        public static Color FromRgb(int r, int g, int b)
        {
            return new Color(r / 255d, g / 255d, b / 255d, 1);
        }

        public static Color FromHex(string hex)
        {
            // Only RRGGBB comes out as Xamarin.Forms gives it: an alpha byte is dropped, and
            // three-digit forms read as a plain number. Xamarin.Forms reads #RGB, #ARGB and
            // #AARRGGBB too.
            hex = hex.TrimStart('#');
            var value = int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return FromRgb((value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
        }

        public override string ToString()
        {
            // Xamarin.Forms prints a bracketed list of components instead of #RRGGBB.
            return A < 0 ? "Default" : string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", (int)Math.Round(R * 255), (int)Math.Round(G * 255), (int)Math.Round(B * 255));
        }
    }

    public class ImageSource
    {
        readonly string _resource;

        ImageSource(string resource)
        {
            _resource = resource;
        }

        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null)
        {
            return new ImageSource(resource);
        }

        public override string ToString()
        {
            return _resource;
        }
    }

    public class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }
    }

    public class Style
    {
        /// <summary>
        /// targetType is ignored, even when null, where Xamarin.Forms throws ArgumentNullException.
        /// </summary>
        public Style(Type targetType)
        {
        }

        public IList<Setter> Setters { get; } = new List<Setter>();
    }

    public struct LayoutOptions
    {
        readonly string _name;

        LayoutOptions(string name)
        {
            _name = name;
        }

        public static LayoutOptions Center => new LayoutOptions("Center");
        public static LayoutOptions Fill => new LayoutOptions("Fill");
        public static LayoutOptions FillAndExpand => new LayoutOptions("FillAndExpand");

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The constructor and the double conversion both drop their values, so every Thickness is
    /// empty here. Xamarin.Forms keeps the sizes.
    /// </summary>
    public struct Thickness
    {
        public Thickness(double horizontalSize, double verticalSize)
        {
        }

        public static implicit operator Thickness(double uniformSize)
        {
            return new Thickness();
        }
    }

    public enum GridUnitType { Absolute, Star, Auto }

    public struct GridLength
    {
        public GridLength(double value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; }
    }

    public enum TargetIdiom { Unsupported, Phone, Tablet }

    public static class Device
    {
        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Phone;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Names the platform renderer of an element type; the platform reads it from the loaded assemblies.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        public ExportRendererAttribute(Type handler, Type target)
        {
            HandlerType = handler;
            TargetType = target;
        }

        public Type HandlerType { get; private set; }
        public Type TargetType { get; private set; }
    }
}

namespace Xamarin.Forms.Xaml
{
    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    [Flags]
    public enum XamlCompilationOptions { Compile = 2 }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }
}
