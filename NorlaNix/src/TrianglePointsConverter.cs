/*
 * Computes the three points of a pointer triangle on one edge of a popover from its width, height
 * and anchor side, supplied through a multi-binding. The points assume the content box is inset by
 * triWidth on every side, so each tip sits triOffset from the outer edge and the base lies on the
 * content edge. A wrong value count or wrong types returns Binding.DoNothing and leaves the target
 * unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace NorlaNix
{
    public class TrianglePointsConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // triWidth is both the inset of the content and the depth of the triangle; headHeight
            // is half of the base length; triOffset pulls the tip 1 unit inside the outer edge.
            double triWidth = 8;
            double triOffset = 1;
            double headHeight = 10;

            if (values.Length == 3)
            {
                if (values[0] is double && values[1] is double && values[2] is AnchorSide)
                {
                    var width = (double)values[0];
                    var height = (double)values[1];
                    var side = (AnchorSide)values[2];
                    var halfWidth = width / 2;
                    var halfHeight = height / 2;

                    switch (side)
                    {
                        // The tip points left at mid-height; with height 100 (halfHeight 50) the
                        // points are (1,58), (8,68) and (8,48).
                        case AnchorSide.Left: return new PointCollection(new Point[]
                            {
                                new Point(triOffset, triWidth + halfHeight),
                                new Point(triWidth, triWidth + halfHeight + headHeight),
                                new Point(triWidth, triWidth + halfHeight - headHeight),
                            });
                        // The tip points up at mid-width; with width 200 the points are (108,1),
                        // (98,8) and (118,8).
                        case AnchorSide.Top: return new PointCollection(new Point[]
                            {
                                new Point(triWidth + halfWidth, triOffset),
                                new Point(triWidth + halfWidth - headHeight, triWidth),
                                new Point(triWidth + halfWidth + headHeight, triWidth),
                            });
                        // With width 200 and height 100 the tip is at x = 8 + 200 + 8 - 1 = 215, y
                        // = 58, and the base runs from (208,48) to (208,68) on the content's right
                        // edge.
                        case AnchorSide.Right: return new PointCollection(new Point[]
                            {
                                new Point(triWidth + width + triWidth  - triOffset, triWidth + halfHeight),
                                new Point(triWidth + width, triWidth + halfHeight - headHeight),
                                new Point(triWidth + width, triWidth + halfHeight + headHeight),
                            });
                        // With width 200 and height 100 the tip is at (108,215) and the base lies
                        // on y = 208 from x 98 to 118.
                        case AnchorSide.Bottom: return new PointCollection(new Point[]
                            {
                                new Point(triWidth + halfWidth, triWidth + height + triWidth  - triOffset),
                                new Point(triWidth + halfWidth - headHeight, triWidth + height ),
                                new Point(triWidth + halfWidth + headHeight, triWidth + height ),
                            });
                    }
                }
            }

            // Also reached when the AnchorSide value matches none of the four cases.
            return Binding.DoNothing;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
