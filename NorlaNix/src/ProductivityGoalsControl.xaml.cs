namespace NorlaNix;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Globalization;

public partial class ProductivityGoalsControl : UserControl
{
    public ProductivityGoalsControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Background follows content: transparent when empty, white otherwise, including after
    /// LostFocus rewrites.
    /// </summary>
    void OnTextBoxTextChanged(object sender, TextChangedEventArgs e)
    {
        var textBox = (sender as TextBox);
        if (textBox == null) { return; }
        if (string.IsNullOrEmpty(textBox.Text))
        {
            textBox.Background = Brushes.Transparent;
            return; // Nothing more to do
        }

        textBox.Background = Brushes.White;
    }

    /// <summary>
    /// Spaces are stopped at the key level rather than by the text-input check.
    /// </summary>
    void OnTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Space)
        {
            e.Handled = true; // Don't allow spaces
        }
    }

    /// <summary>
    /// Validates the would-be text after this input, with any selection replaced first; Handled
    /// rejects the keystroke. The word goal allows digits only, the others one culture decimal
    /// separator. "123456" then "7" is 7 left digits and fails; "12.34" then "5" is 3 decimals and
    /// fails.
    /// </summary>
    void OnTextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        var culture = CultureInfo.CurrentCulture;
        var decimalSep = culture.NumberFormat.NumberDecimalSeparator;
        var textBox = (sender as TextBox);
        if (textBox == null) { return; }
        // Replace selected text if there
        var text = textBox.SelectionLength > 0 ?
             textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength) :
            textBox.Text;
        // Insert at cursor position
        text = text.Insert(textBox.SelectionStart, e.Text); 
        // Check can parse to a double
        NumberStyles validNumericStyle;
        if (textBox == wordGoalTB)
            validNumericStyle = NumberStyles.None;
        else
            validNumericStyle = NumberStyles.AllowDecimalPoint;
        // Handled is overwritten by each later check; the last one reached wins.
        if (e.Handled = !double.TryParse(text, validNumericStyle, culture, out var _)) { return; }
        // Allow at most 6 digits before and 2 digits after the decimal point
        var leftDigits = string.Copy(text);
        var decimalPointIndex = leftDigits.IndexOf(decimalSep);
        if (decimalPointIndex != -1)
            leftDigits = leftDigits.Substring(0, decimalPointIndex);
        if (e.Handled = leftDigits.Length > 6)
        {
            return;
        }
        if (decimalPointIndex != -1)
        {
            var rightDigits = text.Substring(decimalPointIndex + 1);
                 if (e.Handled = rightDigits.Length > 2) { return; }
        }
    }

    /// <summary>
    /// Selecting everything lets typing replace the whole value, so a full 6-digit value stays
    /// retypable.
    /// </summary>
    void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
    {
        var textBox = (sender as TextBox);
        if (textBox == null) { return; }
        textBox.SelectAll();
    }

    void OnTextBoxLostFocus(object sender, RoutedEventArgs e)
    {
        var textBox = (sender as TextBox);
        if (textBox == null) { return; }
        if (string.IsNullOrEmpty(textBox.Text))
        {
            return; // Nothing to do
        }
        // Try and parse to a double
        NumberStyles validNumericStyle;
        if (textBox == wordGoalTB)
            validNumericStyle = NumberStyles.None;
        else
            validNumericStyle = NumberStyles.AllowDecimalPoint;
        // Normalizes through the current culture, so ".7" becomes "0.7"; text that fails to parse
        // is cleared.
        if (e.Handled = !double.TryParse(textBox.Text, validNumericStyle, CultureInfo.CurrentCulture, out var number))
        {
            textBox.Text = string.Empty; // Wasn't able to, so just leave blank textbox
        }
        else
        {
            // When user has entered decimal fraction without leading
            // zero (for example ".7"), text gets converted to "0.7"
            textBox.Text = number.ToString();
        }
    }
}
