/*
 * Shows an element only when the bound value is a string longer than 60 characters. Otherwise it
 * hides the element but keeps its layout space.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace NorlaNix
{
	[ValueConversion(typeof(string), typeof(Visibility))]
	public class StringToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			// Null, non-string and short values all fall through to Hidden. A 61-character string
			// is the shortest one that returns Visible.
			if (value is string &&
				!string.IsNullOrEmpty(value as string) &&
				(value as string).Length > 60)
			{
				return Visibility.Visible;
			}

			return Visibility.Hidden;
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			 System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
