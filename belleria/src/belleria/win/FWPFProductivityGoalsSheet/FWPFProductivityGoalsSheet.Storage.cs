/*
 * Shows stored productivity goals in the goals sheet and writes edited goals back. FillGoals keeps
 * the goals dictionary and refills every combo before it selects any stored values, so the
 * selections have items to match. The dictionary is keyed by the integer value of an
 * FDChartYAxisType. A missing key leaves that goal's defaults in place. Saving goes to the store
 * first, and only then is the dashboard refreshed.
 */
using System.Collections.Generic;
using FDSQLite;

namespace belleria.win.FWPFProductivityGoalsSheet
{
    partial class FWPFProductivityGoalsSheetEventHandler
    {
        /// <summary>
        /// Fills the combos and shows the stored goals; time goals show in hours when they are
        /// whole hours, else in minutes.
        /// </summary>
        public void FillGoals(Dictionary<int, FWProductivityGoal> goals)
        {
            // The dictionary is kept as given, so later edits to it show up through mGoals.
            mGoals = goals;
            var helper = new ComboBoxHelper();
            // All three frequency combos get the same list of frequency strings and start on the
            // first one.
            foreach (var combo in new[] { mXaml.pageGoalFreqCombo, mXaml.wordGoalFreqCombo, mXaml.timeGoalFreqCombo })
            {
                combo.Items.Clear();
                foreach (FDChartXAxisType frequency in helper.GetGoalFrequencies())
                {
                    combo.Items.Add(helper.GetGoalFrequencyString(frequency));
                }
                combo.SelectedIndex = 0;
            }
            mXaml.timeGoalTypeCombo.Items.Clear();
            // Minutes is index 0 and hours is index 1; the time goal code below selects by these
            // indices.
            mXaml.timeGoalTypeCombo.Items.Add(ComboBoxHelper.kMinutesStr);
            mXaml.timeGoalTypeCombo.Items.Add(ComboBoxHelper.kHoursStr);
            mXaml.timeGoalTypeCombo.SelectedIndex = 0;

            // The value of a page goal is shown as stored. Its frequency is selected by string, so
            // it must match one of the strings added above.
            if (goals.TryGetValue((int)FDChartYAxisType.fdChartYAxisTypePages, out FWProductivityGoal pages))
            {
                mXaml.pageGoalTB.Text = pages.mGoalValue.ToString();
                mXaml.pageGoalFreqCombo.SelectedItem = helper.GetGoalFrequencyString(pages.mGoalFrequency);
            }
            if (goals.TryGetValue((int)FDChartYAxisType.fdChartYAxisTypeWords, out FWProductivityGoal words))
            {
                mXaml.wordGoalTB.Text = words.mGoalValue.ToString();
                mXaml.wordGoalFreqCombo.SelectedItem = helper.GetGoalFrequencyString(words.mGoalFrequency);
            }
            if (goals.TryGetValue((int)FDChartYAxisType.fdChartYAxisTypeTimeSpent, out FWProductivityGoal time))
            {
                // A time goal is stored in seconds. If it is a whole multiple of kSecondsPerHr, it
                // shows in hours: three times kSecondsPerHr shows "3" with index 1. Otherwise it
                // is divided by kSecondsPerMin with integer division, with index 0. A value of 0
                // counts as whole hours and shows "0".
                bool hours = time.mGoalValue % ComboBoxHelper.kSecondsPerHr == 0;
                mXaml.timeGoalTB.Text = (time.mGoalValue / (hours ? ComboBoxHelper.kSecondsPerHr : ComboBoxHelper.kSecondsPerMin)).ToString();
                mXaml.timeGoalTypeCombo.SelectedIndex = hours ? 1 : 0;
                mXaml.timeGoalFreqCombo.SelectedItem = helper.GetGoalFrequencyString(time.mGoalFrequency);
            }
            // OK is enabled only when at least one goal is stored; an empty dictionary disables
            // it.
            mXaml.okButton.IsEnabled = goals.Count > 0;
        }

        /// <summary>
        /// Stores the goals and shows them in the dashboard if it is open.
        /// </summary>
        static void UpdateProductivityGoalsInDB(Dictionary<int, FWProductivityGoal> goals)
        {
            // Saving comes before the refresh so that the dashboard reads the new goals.
            FDProductivityStore.Default.SaveGoals(goals);
            belleria.win.wpf.ProductivityDialog.RefreshGoals();
        }
    }
}
