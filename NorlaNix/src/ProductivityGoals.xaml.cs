namespace NorlaNix;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Globalization;

public partial class ProductivityGoals : Window
{
    /// <summary>
    /// Buttons and the info popup are public fields, so callers can wire them.
    /// </summary>
    public ProductivityGoals()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Empty boxes are transparent and filled ones white; the rewrites done in LostFocus also
    /// trigger this.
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
    /// Space is rejected here as a key press, not in the text-input check below.
    /// </summary>
    void OnTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Space)
        {
            e.Handled = true; // Don't allow spaces
        }
    }

    /// <summary>
    /// Checks the text as it would read after this input, with any selection replaced; Handled
    /// rejects the keystroke. The word goal takes digits only, the others one culture decimal
    /// separator. "123456" plus "7" fails at 7 left digits; "12.34" plus "5" fails at 3 decimals.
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
        // Each check reassigns Handled, so the last check reached decides.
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
    /// The first keystroke then replaces the whole value, so a 6-digit value can be retyped within
    /// the limit.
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
        // Reformats in the current culture: ".7" becomes "0.7" and "12." becomes "12"; unparsable
        // text is cleared.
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
