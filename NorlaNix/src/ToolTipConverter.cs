/*
 * Supplies a cell's tooltip by passing the bound integer and the configured column name to the
 * injected handler and returning whatever it gives back.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NorlaNix
{
    public class ToolTipConverter : IValueConverter
    {
        INavigatorEventHandler EventHandler;
        string ColumnName;

        public ToolTipConverter(INavigatorEventHandler eventHandler, string columnName)
        {
            EventHandler = eventHandler;
            ColumnName = columnName;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed int; any other type throws on unboxing.
            var tile = (int)value;
            return EventHandler.GetToolTipForCell(tile, ColumnName);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: tooltips are never written back.
            throw new NotSupportedException();
        }
    }
}
