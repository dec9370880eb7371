/*
 * Runs the productivity-goals dialog: it watches the three goal text boxes and four combo boxes to
 * decide whether the OK button is enabled, and on OK turns the entered text into page, word and
 * time-spent goals. Goals are kept in a dictionary keyed by the integer value of their
 * FDChartYAxisType, so each kind holds at most one goal. SaveGoals adds, replaces or removes one
 * entry per kind, then passes the whole dictionary to UpdateProductivityGoalsInDB. OK closes the
 * dialog only when that save ends without a FormatException, while Cancel always closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NorlaNix;

namespace belleria.win.FWPFProductivityGoalsSheet
{
    partial class FWPFProductivityGoalsSheetEventHandler
    {
        /// <summary>
        /// Dialog whose controls the handlers read and whose events RegisterEvents wires up.
        /// </summary>
        private NorlaNix.ProductivityGoals mXaml;
        /// <summary>
        /// Goals keyed by (int)FDChartYAxisType, handed to SaveGoals on OK; it starts empty here.
        /// </summary>
        private Dictionary<int, FWProductivityGoal> mGoals;

        public FWPFProductivityGoalsSheetEventHandler(ProductivityGoals dlgUI)
        {
            mXaml = dlgUI;
            mGoals = new Dictionary<int, FWProductivityGoal>();
            // Handlers are attached once here; calling RegisterEvents again would attach each
            // handler a second time, since += adds another subscription.
            RegisterEvents();
        }

        public void RegisterEvents()
        {
            mXaml.pageGoalFreqCombo.SelectionChanged += OnComboSelectionChanged;
            mXaml.wordGoalFreqCombo.SelectionChanged += OnComboSelectionChanged;
            mXaml.timeGoalTypeCombo.SelectionChanged += OnComboSelectionChanged;
            mXaml.timeGoalFreqCombo.SelectionChanged += OnComboSelectionChanged;

            mXaml.pageGoalTB.TextChanged += OnGoalCountChanged;
            mXaml.wordGoalTB.TextChanged += OnGoalCountChanged;
            mXaml.timeGoalTB.TextChanged += OnGoalCountChanged;

            mXaml.okButton.Click += new RoutedEventHandler(OnClickedOk);
            mXaml.cancelButton.Click += new RoutedEventHandler(OnClickedCancel);
        }
        /// <summary>
        /// Pairs each combo with the text box it qualifies, with both time combos mapping to
        /// timeGoalTB. This handler only ever enables OK, when the paired box already has text;
        /// turning OK off is left to OnGoalCountChanged.
        /// </summary>
        public void OnComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                TextBox correspondingTextBox = null;
                if (comboBox == mXaml.pageGoalFreqCombo)
                {
                    correspondingTextBox = mXaml.pageGoalTB;
                }
                else if (comboBox == mXaml.wordGoalFreqCombo)
                {
                    correspondingTextBox = mXaml.wordGoalTB;
                }
                else if (comboBox == mXaml.timeGoalTypeCombo ||
                        comboBox == mXaml.timeGoalFreqCombo)
                {
                    correspondingTextBox = mXaml.timeGoalTB;
                }

                // A sender that is none of the four combos leaves correspondingTextBox null, so OK
                // is left as it is.
                if (correspondingTextBox != null && !string.IsNullOrEmpty(correspondingTextBox.Text))
                {
                    mXaml.okButton.IsEnabled = true;
                }
            }
        }
        /// <summary>
        /// Shared by all three boxes, it ignores sender and rechecks all three, so OK stays enabled
        /// while any one goal has text: clearing pageGoalTB while wordGoalTB holds "500" keeps OK
        /// enabled.
        /// </summary>
        public void OnGoalCountChanged(object sender, TextChangedEventArgs e)
        {
            TextBox pageTB = mXaml.pageGoalTB;
            TextBox wordTB = mXaml.wordGoalTB;
            TextBox timeTB = mXaml.timeGoalTB;

            if (string.IsNullOrEmpty(pageTB.Text) && string.IsNullOrEmpty(wordTB.Text) && string.IsNullOrEmpty(timeTB.Text))
            {
                mXaml.okButton.IsEnabled = false;
            }
            else
            {
                mXaml.okButton.IsEnabled = true;
            }
        }
        public static void SaveGoals(
            Dictionary<int, FWProductivityGoal> currentGoals,
            string pageGoal, string pageGoalFreq,
            string wordGoal, string wordGoalFreq,
            string timeGoal, string timeGoalType, string timeGoalFreq)
        {
            ComboBoxHelper helper = new ComboBoxHelper();

            // Page goal
            FWProductivityGoal existingPageGoal = null;

            // The || short-circuits, so blank text is never converted; "0" or "0.0" removes the
            // goal just as blank text does, and removing a missing key does nothing.
            if (string.IsNullOrEmpty(pageGoal) || Convert.ToDouble(pageGoal) == 0)
            {
                currentGoals.Remove((int)FDChartYAxisType.fdChartYAxisTypePages);
            }
            else
            {
                var pageValue = (float)Convert.ToDouble(pageGoal);
                var frequency = helper.GetGoalFrequencyFromStr(pageGoalFreq);

                // When the key is missing the first test is already true, so existingPageGoal is
                // never read while null. The comparison is exact float equality: re-entering "10"
                // with the same frequency yields the same float and keeps the stored goal object.
                if (!currentGoals.ContainsKey((int)FDChartYAxisType.fdChartYAxisTypePages) ||
                    !currentGoals.TryGetValue((int)FDChartYAxisType.fdChartYAxisTypePages, out existingPageGoal) ||
                    existingPageGoal.mGoalValue != pageValue ||
                    existingPageGoal.mGoalFrequency != frequency
                )
                {
                    var goal = new FWProductivityGoal(-1,
                        FDChartYAxisType.fdChartYAxisTypePages,
                        frequency,
                        pageValue,
                        -1, -1);
                    currentGoals[(int)FDChartYAxisType.fdChartYAxisTypePages] = goal;
                }
            }

            // Word goal
            FWProductivityGoal existingWordGoal = null;
            // Word goals go through Convert.ToDouble, so fractional text such as "2.5" is accepted,
            // as it is for page and time goals.
            if (string.IsNullOrEmpty(wordGoal) || Convert.ToDouble(wordGoal) == 0)
            {
                currentGoals.Remove((int)FDChartYAxisType.fdChartYAxisTypeWords);
            }
            else
            {
                var wordsValue = (float)Convert.ToDouble(wordGoal);
                var frequency = helper.GetGoalFrequencyFromStr(wordGoalFreq);
                if (!currentGoals.ContainsKey((int)FDChartYAxisType.fdChartYAxisTypeWords) ||
                    !currentGoals.TryGetValue((int)FDChartYAxisType.fdChartYAxisTypeWords, out existingWordGoal) ||
                    existingWordGoal.mGoalValue != wordsValue ||
                    existingWordGoal.mGoalFrequency != frequency
                )
                {
                    var goal = new FWProductivityGoal(-1,
                        FDChartYAxisType.fdChartYAxisTypeWords,
                        frequency,
                        wordsValue,
                        -1, -1);
                    currentGoals[(int)FDChartYAxisType.fdChartYAxisTypeWords] = goal;
                }
            }

            // Time spent goal
            FWProductivityGoal existingTimeGoal = null;
            if (string.IsNullOrEmpty(timeGoal) || Convert.ToDouble(timeGoal) == 0)
            {
                currentGoals.Remove((int)FDChartYAxisType.fdChartYAxisTypeTimeSpent);
            }
            else
            {
                var timeValue = (float)Convert.ToDouble(timeGoal);

                // Time is converted to seconds before the comparison, so stored values are in
                // seconds: "1.5" with the hours type becomes 1.5 times kSecondsPerHr. A type
                // string matching neither constant leaves the number as entered.
                if (timeGoalType.Equals(ComboBoxHelper.kMinutesStr))
                {
                    timeValue = (float)(timeValue * ComboBoxHelper.kSecondsPerMin);
                }
                else if (timeGoalType.Equals(ComboBoxHelper.kHoursStr))
                {
                    timeValue = (float)(timeValue * ComboBoxHelper.kSecondsPerHr);
                }

                var frequency = helper.GetGoalFrequencyFromStr(timeGoalFreq);

                // Same outcome as the page and word branches, split in two: a missing key always
                // gets a new goal, and a present one is replaced only if value or frequency
                // differ.
                if (currentGoals.ContainsKey((int)FDChartYAxisType.fdChartYAxisTypeTimeSpent))
                {

                    if (!currentGoals.TryGetValue((int)FDChartYAxisType.fdChartYAxisTypeTimeSpent, out existingTimeGoal) ||
                        existingTimeGoal.mGoalValue != timeValue ||
                        existingTimeGoal.mGoalFrequency != frequency
                    )
                    {
                        var goal = new FWProductivityGoal(-1,
                            FDChartYAxisType.fdChartYAxisTypeTimeSpent,
                            frequency,
                            timeValue,
                            -1, -1);
                        currentGoals[(int)FDChartYAxisType.fdChartYAxisTypeTimeSpent] = goal;
                    }
                }
                else
                {
                    var goal = new FWProductivityGoal(-1,
                        FDChartYAxisType.fdChartYAxisTypeTimeSpent,
                        frequency,
                        timeValue,
                        -1, -1);
                    currentGoals[(int)FDChartYAxisType.fdChartYAxisTypeTimeSpent] = goal;
                }
            }
            // Runs even when no entry changed, always with the whole dictionary.
            UpdateProductivityGoalsInDB(currentGoals);
        }
        /// <summary>
        /// Combo Text is the displayed string, which GetGoalFrequencyFromStr and the
        /// kMinutesStr/kHoursStr checks must match. Only FormatException is caught, and Close is
        /// reached only after SaveGoals returns.
        /// </summary>
        public void OnClickedOk(object sender, RoutedEventArgs args)
        {
            try
            {
                SaveGoals(mGoals,
                    mXaml.pageGoalTB.Text, mXaml.pageGoalFreqCombo.Text,
                    mXaml.wordGoalTB.Text, mXaml.wordGoalFreqCombo.Text,
                    mXaml.timeGoalTB.Text, mXaml.timeGoalTypeCombo.Text, mXaml.timeGoalFreqCombo.Text);
            }
            catch (FormatException)
            {
                // Non-numeric goal text: keep the dialog open so the entry can be corrected.
                return;
            }

            mXaml.Close();
        }
        public void OnClickedCancel(object sender, RoutedEventArgs args)
        {
            mXaml.Close();
        }
        public void CloseDialog()
        {
            mXaml.Close();
        }
    }
}
