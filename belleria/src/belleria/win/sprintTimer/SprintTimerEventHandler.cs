using System;
using System.Diagnostics;
using belleria.win.wpf;

namespace belleria.win.sprintTimer
{
    /// <summary>
    /// The sprint's clock: a countdown from a duration, or a stopwatch, that can be paused and
    /// resumed. mTimer is null while no sprint runs.
    /// </summary>
    public class SprintTimerEventHandler
    {
        public enum TimerType
        {
            kCountdown = 0,
            kStopwatch = 1
        }

        /// <summary>
        /// Marks a duration or time that is not set: no sprint, or one that has ended.
        /// </summary>
        public static readonly TimeSpan kTimeInvalid = TimeSpan.MinValue;

        public Stopwatch mTimer;
        public TimeSpan mCurDuration = kTimeInvalid;
        public TimeSpan mLastAccessedTime = kTimeInvalid;
        public TimerType mType;

        public void StartTimerWithDuration(int duration, TimerUnits units)
        {
            mType = TimerType.kCountdown;
            mCurDuration = units == TimerUnits.kSeconds ? TimeSpan.FromSeconds(duration)
                : units == TimerUnits.kHours ? TimeSpan.FromHours(duration) : TimeSpan.FromMinutes(duration);
            Start();
        }

        public void StartStopwatch()
        {
            mType = TimerType.kStopwatch;
            mCurDuration = TimeSpan.Zero;
            Start();
        }

        private void Start()
        {
            mTimer = Stopwatch.StartNew();
            mLastAccessedTime = NewTime(false);
        }

        /// <summary>
        /// Stops the clock and keeps the time it ended with in mLastAccessedTime.
        /// </summary>
        public void EndTimer()
        {
            if (mTimer != null)
            {
                mLastAccessedTime = NewTime(false);
                mTimer.Stop();
            }
            mTimer = null;
            mCurDuration = kTimeInvalid;
        }

        public void PauseTimer()
        {
            mTimer?.Stop();
        }

        public void ResumeTimer()
        {
            mTimer?.Start();
        }

        public bool IsPaused => mTimer != null && !mTimer.IsRunning;

        /// <summary>
        /// Time written so far; the pauses do not count.
        /// </summary>
        public TimeSpan Elapsed => mTimer?.Elapsed ?? TimeSpan.Zero;

        /// <summary>
        /// The time to show: what is left of a countdown (never below zero), or the stopwatch's
        /// elapsed time. With store, it is also kept as mLastAccessedTime.
        /// </summary>
        public TimeSpan NewTime(bool store)
        {
            TimeSpan time = mType == TimerType.kCountdown ? mCurDuration - Elapsed : Elapsed;
            if (time < TimeSpan.Zero)
            {
                time = TimeSpan.Zero;
            }
            if (store)
            {
                mLastAccessedTime = time;
            }
            return time;
        }
    }
}
