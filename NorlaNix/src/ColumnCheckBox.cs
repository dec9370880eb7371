/*
 * A check box that also carries an integer column data type for callers to set and read.
 */
using System.Windows;

namespace NorlaNix
{
    public class ColumnCheckBox : System.Windows.Controls.CheckBox
    {
        public int ColumnDataType { get; set; }

        public ColumnCheckBox() : base()
        {
            
        }
    }
}
