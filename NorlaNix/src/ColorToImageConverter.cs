/*
 * Turns a bound Color into a 20 by 14 filled rectangle swatch with an outline in a darker tint;
 * null or Colors.Transparent gives no image.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace NorlaNix
{
    public class ColorToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            // Unboxing throws InvalidCastException if the bound value is not a Color.
            Color color = (Color)value;

            if (color == Colors.Transparent) return null;

            SolidColorBrush brush = new SolidColorBrush(color);
            // Color.Multiply scales every channel by 0.7, alpha included, so the outline is both
            // darker and a little more see-through than the fill.
            Pen pen = new Pen(new SolidColorBrush(Color.Multiply(color, 0.7f)), 1);
            double iconSize = 14.0;
            double iconWidth = 20.0;
            Rect iconRect = new Rect(0, 0, iconWidth, iconSize);
            Drawing drawing = new GeometryDrawing(brush, pen, new RectangleGeometry(iconRect));
            return new DrawingImage(drawing);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
