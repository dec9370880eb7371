using System.Windows.Controls;

namespace NorlaNix
{
    /// <summary>
    /// The custom text box add a property to represent the column name of this cell
    /// </summary>
    public class CustomTextBox : TextBox
    {
        /// <summary>
        /// Column name of the cell this box edits; internal to the assembly.
        /// </summary>
        internal string columnName;
    }
}
