/*
 * Maps any non-null binding value to true and null to false. ConvertBack gives null.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace NorlaNix
{
	public class NullBoolConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			return (value == null) ? false : true;
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			 System.Globalization.CultureInfo culture)
		{
			return null;
		}
	}
}
