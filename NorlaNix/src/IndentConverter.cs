using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace NorlaNix
{
    /// <summary>
    /// Turns a bound integer row value into a left margin by asking the injected handler how many
    /// indent levels it has in the configured column, at 10 units per level.
    /// </summary>
    public class IndentConverter : IValueConverter
    {
        INavigatorEventHandler EventHandler;
        string ColumnName;
        public IndentConverter(INavigatorEventHandler eventHandler, string columnName)
        {
            EventHandler = eventHandler;
            ColumnName = columnName;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var tile = (int)value;
            var indentLevel = EventHandler.GetIndentCount(tile, ColumnName);
            // Zero or negative levels give no margin, so -2 never produces a negative offset; a
            // level of 3 gives Thickness(30, 0, 0, 0).
            if(indentLevel <= 0)
            {
                return new Thickness(0, 0, 0, 0);
            }
            return new Thickness(indentLevel * 10, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
