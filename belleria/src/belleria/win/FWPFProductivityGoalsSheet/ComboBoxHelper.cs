/*
 * Maps chart x-axis frequency values to the labels "Day", "Week", "Month" and "Year" and back, and
 * returns those four frequencies in that order. It also exposes shared time-unit label strings and
 * seconds-per-unit constants.
 */
using System.Windows;
using System;
using Xceed.Wpf.Toolkit;
using System.Windows.Controls;

namespace belleria.win.FWPFProductivityGoalsSheet
{
    public class ComboBoxHelper
    {
        
        
        public static string kMinutesStr = "Minutes";
        public static string kHoursStr = "Hours";
        public static int kSecondsPerMin  = 60;
        /// <summary>
        /// Static initializers run in textual order, so this reads kSecondsPerMin after it is set
        /// and yields 60 * 60 = 3600.
        /// </summary>
        public static int kSecondsPerHr= (60 * kSecondsPerMin);
        public string GetGoalFrequencyString(FDChartXAxisType frequency)
        {
            switch(frequency)
            {
                case FDChartXAxisType.fdChartXAxisTypeDays:
                    return "Day";
                case FDChartXAxisType.fdChartXAxisTypeWeeks:
                    return "Week";
                case FDChartXAxisType.fdChartXAxisTypeMonths:
                    return "Month";
                case FDChartXAxisType.fdChartXAxisTypeYears:
                    return "Year";
                default:
                    // Any other axis type yields an empty label instead of throwing.
                    return "";
            }
        }

        public FDChartXAxisType GetGoalFrequencyFromStr(string frequencyString) 
        {
            // Matching ignores case, so "week" or "WEEK" also match.
            if(String.Compare(frequencyString, "Day", true) == 0)
            {
                return FDChartXAxisType.fdChartXAxisTypeDays;
            }
            else if(String.Compare(frequencyString, "Week", true) == 0)
            {
                return FDChartXAxisType.fdChartXAxisTypeWeeks;
            }
            else if(String.Compare(frequencyString, "Month", true) == 0)
            {
                return FDChartXAxisType.fdChartXAxisTypeMonths;
            }
            else if(String.Compare(frequencyString, "Year", true) == 0)
            {
                return FDChartXAxisType.fdChartXAxisTypeYears;
            }
            else
            {
                // Unmatched text, including null or "", falls back to days, so the empty label for
                // an unlisted type maps back to days.
                return FDChartXAxisType.fdChartXAxisTypeDays;
            }
        }
        
        public FDChartXAxisType[] GetGoalFrequencies()
        {
            return new FDChartXAxisType[] { FDChartXAxisType.fdChartXAxisTypeDays, FDChartXAxisType.fdChartXAxisTypeWeeks, FDChartXAxisType.fdChartXAxisTypeMonths, FDChartXAxisType.fdChartXAxisTypeYears };
        }
    }
}
