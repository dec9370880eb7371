/*
 * Draws a bound Color as a 20 by 14 rectangle image, filled with that color and outlined one unit
 * wide in a slightly darker shade, for use as a swatch. It converts one way only.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using SWM = System.Windows.Media;

namespace NorlaNix
{
	public class ColorSwatchConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			// The unboxing requires the bound value to be a Color.
			System.Windows.Media.Color color = (System.Windows.Media.Color)value;
			System.Windows.Media.SolidColorBrush color_brush = new System.Windows.Media.SolidColorBrush(color);
			System.Windows.Media.Color pen_color = color;
			// Each channel drops by 16 and stops at 0, so R 200 becomes 184 and R 10 becomes 0.
			// Alpha keeps its value.
			pen_color.R = (byte)Math.Max(0, pen_color.R - 16);
			pen_color.G = (byte)Math.Max(0, pen_color.G - 16);
			pen_color.B = (byte)Math.Max(0, pen_color.B - 16);
			System.Windows.Media.Pen pen = new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(pen_color), 1);
			System.Windows.Media.RectangleGeometry geometry =
					new System.Windows.Media.RectangleGeometry(new System.Windows.Rect(0, 0, 20, 14));
			return new System.Windows.Media.DrawingImage(new System.Windows.Media.GeometryDrawing(color_brush, pen, geometry));
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			 System.Globalization.CultureInfo culture)
		{
			return null;
		}
	}
}
