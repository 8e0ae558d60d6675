/*
 * Binding converter that inverts a bool; both directions negate, since negation undoes itself, and
 * a null or non-bool value fails at the cast.
 */
using System;

using Xamarin.Forms;


namespace BrasaTra.Helper
{
    // Convert Bool To Not Bool
    public class NegationBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
