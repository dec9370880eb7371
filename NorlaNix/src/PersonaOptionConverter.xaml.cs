/*
 * Converts between a bound value and the converter parameter: true when they are equal, and on the
 * way back it writes the parameter only when the value is true.
 */
using System;
using System.Windows.Data;

namespace NorlaNix
{
    public class PersonaOptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returning Binding.DoNothing for false leaves the source unchanged when this option
            // is cleared.
            return ((bool)value) ? parameter : Binding.DoNothing;
        }
    }
}
