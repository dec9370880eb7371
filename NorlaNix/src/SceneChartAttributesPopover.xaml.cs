/*
 * Makes the popover close itself when it loses activation, and supplies a text box that keeps only
 * digits.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for SceneChartAttributesPopover.xaml
    /// </summary>
    public partial class SceneChartAttributesPopover : Window
    {
        /// <summary>
        /// This is set once Closing fires, so a deactivation while the window is already closing
        /// does not call Close again.
        /// </summary>
        private bool isClosing;

        public SceneChartAttributesPopover() {
            InitializeComponent();
            Closing += (s, e) => isClosing = true;
        }
        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (!isClosing)
                this.Close();
        }
    }


	public class IntegerTextBox : TextBox
	{
		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);

			// Every non-digit is stripped, so "12a3" becomes "123".
			Text = new String(Text.Where(c => Char.IsDigit(c)).ToArray());
			// The caret moves to the end after the text is replaced.
			SelectionStart = Text.Length;
		}
	}
}
