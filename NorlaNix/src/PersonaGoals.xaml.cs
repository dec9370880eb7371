/*
 * Goal-setting step. PersonaGoals fills its frequency and time-unit combo boxes and pre-fills the
 * page and time goals from beginner or experienced defaults. Its text-box handlers limit input to
 * short, non-negative numbers as the user types and normalise the text on focus loss.
 * PersonaGoalsVM is a snapshot that reads each control's current text and parses it. The same
 * default strings feed both the pre-filled boxes and UpdateTitle's subtitle, so the suggestion
 * shown matches the values entered.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NorlaNix
{
    public struct PersonaGoalsVM
    {
        public double pageGoal;
        public GoalFrequencies pageGoalFrequency;
        public int wordGoal;
        public GoalFrequencies wordGoalFrequency;
        public double timeGoal;
        public TimeGoalTypes timeGoalType;
        public GoalFrequencies timeGoalFrequency;
        /// <summary>
        /// Each TryParse assigns its out field even on failure, which satisfies the struct
        /// constructor's rule that every field is set. An empty or unparsable box gives 0 or the
        /// enum default. The combo Text is the enum name added by PersonaGoals(bool), so
        /// Enum.TryParse can read it back.
        /// </summary>
        public PersonaGoalsVM(PersonaGoals personaGoals)
        {
            double.TryParse(personaGoals.pageGoalTB.Text, out pageGoal);
            Enum.TryParse(personaGoals.pageGoalFreqCombo.Text, out pageGoalFrequency);
            int.TryParse(personaGoals.wordGoalTB.Text, out wordGoal);
            Enum.TryParse(personaGoals.wordGoalFreqCombo.Text, out wordGoalFrequency);
            double.TryParse(personaGoals.timeGoalTB.Text, out timeGoal);
            Enum.TryParse(personaGoals.timeGoalTypeCombo.Text, out timeGoalType);
            Enum.TryParse(personaGoals.timeGoalFreqCombo.Text, out timeGoalFrequency);
        }
    }


    /// <summary>
    /// Interaction logic for PersonaGoals.xaml
    /// </summary>
    public partial class PersonaGoals : UserControl
    {
        private string beginnerPagesPerDay = "1";
        private string experiencedPagesPerDay = "3";
        private string beginnerMinutesPerDay = "25";
        private string experiencedMinutesPerDay = "45";

        /// <summary>
        /// Unlike the other constructor, this one neither fills the combos nor pre-fills any box.
        /// </summary>
        public PersonaGoals()
        {
            InitializeComponent();
        }

        public PersonaGoals(bool isUserBeginner)
        {
            InitializeComponent();
            string[] frequencies = new string[]
            {
                GoalFrequencies.Day.ToString(),
                GoalFrequencies.Week.ToString(),
                GoalFrequencies.Month.ToString(),
                GoalFrequencies.Year.ToString()
            };
            // All three frequency combos get the same Day-to-Year list, with Day selected.
            foreach (var combo in new ComboBox[] { pageGoalFreqCombo, wordGoalFreqCombo, timeGoalFreqCombo })
            {
                combo.Items.Clear();
                foreach (var freq in frequencies)
                {
                    combo.Items.Add(freq);
                }
                combo.SelectedIndex = 0;
            }
            timeGoalTypeCombo.Items.Clear();
            timeGoalTypeCombo.Items.Add(TimeGoalTypes.Minutes.ToString());
            timeGoalTypeCombo.Items.Add(TimeGoalTypes.Hours.ToString());
            timeGoalTypeCombo.SelectedIndex = 0;

            // Only the page and time goals are pre-filled; the word goal box is left as it is.
            pageGoalTB.Text = isUserBeginner ? beginnerPagesPerDay : experiencedPagesPerDay;
            timeGoalTB.Text = isUserBeginner ? beginnerMinutesPerDay : experiencedMinutesPerDay;
        }

        /// <summary>
        /// The header's title becomes the control's accessible name, and focus goes to the first
        /// goal box.
        /// </summary>
        private void PersonaGoals_Loaded(object sender, RoutedEventArgs e)
        {
            string titleStr = GoalsHeader.Title;
            AutomationProperties.SetName(this, titleStr);
            pageGoalTB.Focus();
        }

        /// <summary>
        /// An empty box shows a transparent background; any text gives it a white one.
        /// </summary>
        private void OnTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!(sender is TextBox target)) { return; }
            if (string.IsNullOrEmpty(target.Text))
            {
                target.Background = Brushes.Transparent;
            }
            else
            {
                target.Background = Brushes.White;
            }
        }

        /// <summary>
        /// Swallowing Space keeps spaces out of the numeric boxes.
        /// </summary>
        private void OnTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the text that would result if this keystroke were accepted and cancels it through
        /// e.Handled when that text breaks the limits. Example with "." as the separator: "123456"
        /// plus "7" is rejected because the integer part has 7 digits, and "12.34" plus "5" is
        /// rejected because it has 3 decimals.
        /// </summary>
        private void OnTextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            string sep = culture.NumberFormat.NumberDecimalSeparator;
            if (!(sender is TextBox target)) { return; }

            // Typed text replaces any selection, so the selected span is removed before inserting
            // at the caret.
            string current = (target.SelectionLength > 0) ? target.Text.Remove(target.SelectionStart, target.SelectionLength) : target.Text;
            string next = current.Insert(target.SelectionStart, e.Text);

            // The word box uses NumberStyles.None, so it rejects a separator. No style here allows
            // a sign, so a minus is always rejected.
            NumberStyles styles = (target == wordGoalTB) ? NumberStyles.None : NumberStyles.AllowDecimalPoint;
            // The assignment inside the condition sets Handled, which cancels the input, exactly
            // when parsing fails.
            if (e.Handled = !double.TryParse(next, styles, culture, out double _)) { return; }
            string parseTarget = string.Copy(next);
            int sepIndex = parseTarget.IndexOf(sep);
            if (sepIndex != -1)
            {
                parseTarget = parseTarget.Substring(0, sepIndex);
            }
            // At most 6 digits are allowed before the separator.
            if (e.Handled = parseTarget.Length > 6) { return; }

            if (sepIndex != -1)
            {
                // next is unchanged from parseTarget's source, so sepIndex also points at the
                // separator in next; at most 2 digits may follow it.
                string decimalPlaceGroup = next.Substring(sepIndex + 1);
                e.Handled = decimalPlaceGroup.Length > 2;
            }
        }

        /// <summary>
        /// Selecting everything on focus lets typing replace the current value.
        /// </summary>
        private void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            if (!(sender is TextBox target)) { return; }
            target.SelectAll();
        }

        /// <summary>
        /// Text that doesn't parse is cleared, and parsed text is rewritten from the number. For
        /// example, "007" becomes "7" and "2.50" becomes "2.5". Empty boxes are left alone.
        /// </summary>
        private void OnTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (!(sender is TextBox target)) { return; }
            if (string.IsNullOrEmpty(target.Text)) { return; }

            NumberStyles styles = (target == wordGoalTB) ? NumberStyles.None : NumberStyles.AllowDecimalPoint;
            if (e.Handled = !double.TryParse(target.Text, styles, CultureInfo.CurrentCulture, out double value))
            {
                target.Text = string.Empty;
            }
            else
            {
                target.Text = value.ToString();
            }
        }

        /// <summary>
        /// The beginner subtitle says "page" in the singular. The numbers come from the same fields
        /// used to pre-fill the boxes.
        /// </summary>
        public void UpdateTitle(bool isUserBeginner)
        {
            string title = "Let's set some goals to\nkick-start your productivity.";
            string subt = "When you're starting out, reasonable goals could be:\n" + beginnerPagesPerDay + " page a day, " + beginnerMinutesPerDay + " minutes a day.";
            if (!isUserBeginner)
            {
                title = "Let's set some goals to\nincrease your productivity.";
                subt = "Since you're experienced, reasonable goals could be:\n" + experiencedPagesPerDay + " pages a day, " + experiencedMinutesPerDay + " minutes a day.";
            }
            GoalsHeader.Title = title;
            GoalsHeader.Subtitle = subt;
        }
    }
}
