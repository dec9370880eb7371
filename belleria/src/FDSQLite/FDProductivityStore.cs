using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

/// <summary>
/// The productivity dashboard's time axes (the time-span tabs, in tab order) and the goal
/// frequencies.
/// </summary>
public enum FDChartXAxisType
{
    DailyAxis = 0,
    WeeklyAxis = 1,
    SixMonthAxis = 2,
    YearlyAxis = 3,
    fdChartXAxisTypeDays = 4,
    fdChartXAxisTypeWeeks = 5,
    fdChartXAxisTypeMonths = 6,
    fdChartXAxisTypeYears = 7
}

/// <summary>
/// What the dashboard counts (the metric tabs, in tab order).
/// </summary>
public enum FDChartYAxisType
{
    fdChartYAxisTypePages = 0,
    fdChartYAxisTypeWords = 1,
    fdChartYAxisTypeTimeSpent = 2
}

/// <summary>
/// A writing goal: how much of a metric in each period of its frequency. Time goals are in
/// seconds.
/// </summary>
public class FWProductivityGoal
{
    public int mGoalId;
    public FDChartYAxisType mGoalType;
    public FDChartXAxisType mGoalFrequency;
    public float mGoalValue;
    public int mStartDateId;
    public int mEndDateId;

    public FWProductivityGoal(int goalId, FDChartYAxisType goalType, FDChartXAxisType goalFrequency, float goalValue, int startDateId, int endDateId)
    {
        mGoalId = goalId;
        mGoalType = goalType;
        mGoalFrequency = goalFrequency;
        mGoalValue = goalValue;
        mStartDateId = startDateId;
        mEndDateId = endDateId;
    }
}

namespace FDSQLite
{
    public static class DateTime
    {
        public enum Precision
        {
            Minute,
            Hour,
            Day,
            Month,
            Year
        }
    }

    /// <summary>
    /// The writing activity and goals, in an SQLite file: each record is a time with the words and
    /// pages added and the seconds spent writing.
    /// </summary>
    public class FDProductivityStore
    {
        private static FDProductivityStore sDefault;
        private readonly string mConnectionString;

        public FDProductivityStore(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            mConnectionString = new SqliteConnectionStringBuilder { DataSource = path }.ToString();
            Execute("CREATE TABLE IF NOT EXISTS activity (time INTEGER NOT NULL, words INTEGER NOT NULL, pages REAL NOT NULL, seconds INTEGER NOT NULL)");
            Execute("CREATE TABLE IF NOT EXISTS goals (type INTEGER PRIMARY KEY, frequency INTEGER NOT NULL, value REAL NOT NULL)");
        }

        /// <summary>
        /// The program's store, in the user's local application data.
        /// </summary>
        public static FDProductivityStore Default
        {
            get
            {
                if (sDefault == null)
                {
                    sDefault = new FDProductivityStore(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GalmeLix", "Productivity.db"));
                }
                return sDefault;
            }
            set { sDefault = value; }
        }

        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(mConnectionString);
            connection.Open();
            return connection;
        }

        private void Execute(string sql, params (string name, object value)[] parameters)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.name, parameter.value);
                }
                command.ExecuteNonQuery();
            }
        }

        public void RecordActivity(System.DateTime time, int words, double pages, int seconds)
        {
            Execute("INSERT INTO activity (time, words, pages, seconds) VALUES ($time, $words, $pages, $seconds)",
                ("$time", time.Ticks), ("$words", words), ("$pages", pages), ("$seconds", seconds));
        }

        /// <summary>
        /// The records from start up to end, each as its time and its value of the metric (time
        /// spent in minutes).
        /// </summary>
        public List<KeyValuePair<System.DateTime, double>> GetRecords(FDChartYAxisType metric, System.DateTime start, System.DateTime end)
        {
            string column = metric == FDChartYAxisType.fdChartYAxisTypePages ? "pages" : metric == FDChartYAxisType.fdChartYAxisTypeWords ? "words" : "seconds / 60.0";
            var records = new List<KeyValuePair<System.DateTime, double>>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT time, " + column + " FROM activity WHERE time >= $start AND time < $end ORDER BY time";
                command.Parameters.AddWithValue("$start", start.Ticks);
                command.Parameters.AddWithValue("$end", end.Ticks);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        records.Add(new KeyValuePair<System.DateTime, double>(new System.DateTime(reader.GetInt64(0)), reader.GetDouble(1)));
                    }
                }
            }
            return records;
        }

        public double Sum(FDChartYAxisType metric, System.DateTime start, System.DateTime end)
        {
            return GetRecords(metric, start, end).Sum(record => record.Value);
        }

        /// <summary>
        /// Sums of the metric in count buckets from start, each an hour, a day or a month long.
        /// </summary>
        public double[] GetBuckets(FDChartYAxisType metric, System.DateTime start, int count, DateTime.Precision bucket)
        {
            var values = new double[count];
            System.DateTime end = Advance(start, count, bucket);
            foreach (var record in GetRecords(metric, start, end))
            {
                int index = bucket == DateTime.Precision.Hour ? (int)(record.Key - start).TotalHours
                    : bucket == DateTime.Precision.Month ? (record.Key.Year - start.Year) * 12 + record.Key.Month - start.Month
                    : (int)(record.Key.Date - start.Date).TotalDays;
                if (index >= 0 && index < count)
                {
                    values[index] += record.Value;
                }
            }
            return values;
        }

        public static System.DateTime Advance(System.DateTime start, int count, DateTime.Precision bucket)
        {
            return bucket == DateTime.Precision.Hour ? start.AddHours(count) : bucket == DateTime.Precision.Month ? start.AddMonths(count) : start.AddDays(count);
        }

        /// <summary>
        /// The days on which something was written or time was spent writing.
        /// </summary>
        public HashSet<System.DateTime> GetActiveDays()
        {
            var days = new HashSet<System.DateTime>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT time FROM activity WHERE words > 0 OR pages > 0 OR seconds > 0";
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        days.Add(new System.DateTime(reader.GetInt64(0)).Date);
                    }
                }
            }
            return days;
        }

        /// <summary>
        /// The current streak (days in a row with activity up to today, or up to yesterday while
        /// today has none yet) and the longest one.
        /// </summary>
        public static int[] GetStreaks(ISet<System.DateTime> activeDays, System.DateTime today)
        {
            System.DateTime day = activeDays.Contains(today.Date) ? today.Date : today.Date.AddDays(-1);
            int current = 0;
            while (activeDays.Contains(day))
            {
                current++;
                day = day.AddDays(-1);
            }
            int longest = 0;
            foreach (System.DateTime first in activeDays.Where(each => !activeDays.Contains(each.AddDays(-1))))
            {
                int length = 0;
                while (activeDays.Contains(first.AddDays(length)))
                    length++;
                longest = Math.Max(longest, length);
            }
            return new[] { current, longest };
        }

        /// <summary>
        /// The day of the week and the hour of the day with the most words, or null with no words.
        /// </summary>
        public DayOfWeek? GetPeakDay()
        {
            var records = GetWordRecords();
            return records.Count == 0 ? null : records.GroupBy(record => record.Key.DayOfWeek).OrderByDescending(group => group.Sum(record => record.Value)).First().Key;
        }

        public int? GetPeakHour()
        {
            var records = GetWordRecords();
            return records.Count == 0 ? null : records.GroupBy(record => record.Key.Hour).OrderByDescending(group => group.Sum(record => record.Value)).First().Key;
        }

        private List<KeyValuePair<System.DateTime, double>> GetWordRecords()
        {
            return GetRecords(FDChartYAxisType.fdChartYAxisTypeWords, System.DateTime.MinValue, System.DateTime.MaxValue).Where(record => record.Value > 0).ToList();
        }

        public Dictionary<int, FWProductivityGoal> LoadGoals()
        {
            var goals = new Dictionary<int, FWProductivityGoal>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT type, frequency, value FROM goals";
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int type = reader.GetInt32(0);
                        goals[type] = new FWProductivityGoal(type, (FDChartYAxisType)type, (FDChartXAxisType)reader.GetInt32(1), (float)reader.GetDouble(2), -1, -1);
                    }
                }
            }
            return goals;
        }

        /// <summary>
        /// The goals become exactly the given ones: one a kind, any other removed.
        /// </summary>
        public void SaveGoals(Dictionary<int, FWProductivityGoal> goals)
        {
            Execute("DELETE FROM goals");
            foreach (FWProductivityGoal goal in goals.Values)
            {
                Execute("INSERT INTO goals (type, frequency, value) VALUES ($type, $frequency, $value)",
                    ("$type", (int)goal.mGoalType), ("$frequency", (int)goal.mGoalFrequency), ("$value", (double)goal.mGoalValue));
            }
        }
    }
}

namespace FDSQLite
{
    /// <summary>
    /// Turns the edits of the open script into writing activity: the words and pages added, and
    /// the time between edits up to the inactivity threshold. What gathers within a minute is
    /// recorded as one record.
    /// </summary>
    public class FDActivityRecorder
    {
        private readonly FDProductivityStore mStore;
        private int mWords;
        private int mPages;
        private System.DateTime? mLastEdit;
        private System.DateTime mMinute;
        private int mPendingWords;
        private double mPendingPages;
        private double mPendingSeconds;

        public FDActivityRecorder(FDProductivityStore store, int words, int pages)
        {
            mStore = store;
            mWords = words;
            mPages = pages;
        }

        /// <summary>
        /// An edit leaving the script with the given counts; removed words and pages count as none.
        /// </summary>
        public void RecordEdit(System.DateTime now, int words, int pages, int inactivityMinutes)
        {
            System.DateTime minute = new System.DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            if (minute != mMinute)
            {
                Flush();
                mMinute = minute;
            }
            mPendingWords += Math.Max(0, words - mWords);
            mPendingPages += Math.Max(0, pages - mPages);
            if (mLastEdit.HasValue)
            {
                mPendingSeconds += Math.Min((now - mLastEdit.Value).TotalSeconds, inactivityMinutes * 60.0);
            }
            mWords = words;
            mPages = pages;
            mLastEdit = now;
        }

        public void Flush()
        {
            if (mPendingWords > 0 || mPendingPages > 0 || mPendingSeconds >= 1)
            {
                mStore.RecordActivity(mMinute, mPendingWords, mPendingPages, (int)Math.Round(mPendingSeconds));
            }
            mPendingWords = 0;
            mPendingPages = 0;
            mPendingSeconds = 0;
        }
    }
}
