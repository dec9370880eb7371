/*
 * Halves a bound double for display and doubles it on the way back, so 300 shows as 150 and 150
 * written back becomes 300.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NorlaNix
{
    public class HalfConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((double)value) / 2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((double)value) * 2;
        }
    }
}
