/*
 * Wraps the source of a WPF Image element in a 20 by 14 DrawingImage that keeps the element's
 * opacity, for one-way bindings; input that is null or not an Image gives null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace NorlaNix
{
    public class BitmapToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null) return null;

            var image = value as Image;

            if (image == null) return null;

            double iconSize = 14.0;
            double iconWidth = 20.0;
            // The box is 20 wide by 14 high, so the source is stretched to fill it whatever its
            // own aspect ratio.
            Rect iconRect = new Rect(0, 0, iconWidth, iconSize);
            ImageDrawing drawing = new ImageDrawing(image.Source, iconRect);

            var returnValue = new DrawingImage(
                new DrawingGroup()
                {
                    Children = { drawing },
                    Opacity = image.Opacity
                }
            );

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object paramenter, CultureInfo culture)
        {
            return null;
        }
    }
}
