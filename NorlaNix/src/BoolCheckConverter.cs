/*
 * Turns a bool binding value into a heavy check mark for true and an empty string for false. It
 * converts one way only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace NorlaNix
{
	public class BoolCheckConverter : IValueConverter
	{
		private const string kCheckUTF16 = "\u2714";

		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			// Unboxing throws if the bound value is null or not a bool.
			if ((bool)value)
				return kCheckUTF16;
			else
				return "";
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			 System.Globalization.CultureInfo culture)
		{
			return null;
		}
	}
}
