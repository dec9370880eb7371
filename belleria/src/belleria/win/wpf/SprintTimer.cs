using System;
using System.Runtime.InteropServices;
using belleria.win.sprintTimer;
using belleria.win.sprintTimerDialog;

namespace belleria.win.wpf
{
    public enum TimerUnits
    {
        kSeconds,
        kMinutes,
        kHours
    }

    /// <summary>
    /// The native sprint timer: it holds the timer handler through a GCHandle slot.
    /// </summary>
    public unsafe struct SprintTimer
    {
        private IntPtr mHandler;  // GCHandle of the SprintTimerEventHandler

        public static SprintTimer* Create()
        {
            var timer = (SprintTimer*)Marshal.AllocHGlobal(sizeof(SprintTimer));
            timer->mHandler = NativeSlot.Hold(new SprintTimerEventHandler());
            return timer;
        }

        public static void Destroy(SprintTimer* timer)
        {
            GCHandle.FromIntPtr(timer->mHandler).Free();
            Marshal.FreeHGlobal((IntPtr)timer);
        }

        public static SprintTimerEventHandler GetHandler(SprintTimer* timer)
        {
            return (SprintTimerEventHandler)GCHandle.FromIntPtr(timer->mHandler).Target;
        }

        public static void StartTimerWithDuration(SprintTimer* timer, int duration, TimerUnits units) => GetHandler(timer).StartTimerWithDuration(duration, units);

        public static void StartStopwatch(SprintTimer* timer) => GetHandler(timer).StartStopwatch();

        public static void EndTimer(SprintTimer* timer) => GetHandler(timer).EndTimer();

        public static void PauseTimer(SprintTimer* timer) => GetHandler(timer).PauseTimer();

        public static void ResumeTimer(SprintTimer* timer) => GetHandler(timer).ResumeTimer();

        /// <summary>
        /// Seconds of the time last shown, truncated.
        /// </summary>
        public static int GetLastAccessedSeconds(SprintTimer* timer) => (int)GetHandler(timer).mLastAccessedTime.TotalSeconds;

        /// <summary>
        /// With no timer, the sprint is finished once its duration is reset to the invalid marker;
        /// a countdown is finished once less than one second is left; a stopwatch only by the
        /// invalid marker.
        /// </summary>
        public static bool IsFinished(SprintTimer* timer)
        {
            SprintTimerEventHandler handler = GetHandler(timer);
            if (handler.mTimer == null)
            {
                return handler.mCurDuration == SprintTimerEventHandler.kTimeInvalid;
            }
            TimeSpan current = handler.mLastAccessedTime;
            if (current == SprintTimerEventHandler.kTimeInvalid)
            {
                current = handler.NewTime(false);
            }
            if (handler.mType == SprintTimerEventHandler.TimerType.kCountdown)
            {
                return current < TimeSpan.FromSeconds(1.0);
            }
            return handler.mCurDuration == SprintTimerEventHandler.kTimeInvalid;
        }
    }

    /// <summary>
    /// The native owner of the sprint timer dialog (NorlaNix.SprintDialog): the window, its
    /// handler, the timer and the open script's counts when the sprint started.
    /// </summary>
    public unsafe struct SprintTimerDialog
    {
        private IntPtr mWindow;   // GCHandle of the SprintDialog window
        private IntPtr mHandler;  // GCHandle of the SprintTimerDlgEventHandler
        public SprintTimer* mTimer;
        public int mStartWords;
        public int mStartPages;

        public static void Show(FDScript script)
        {
            var dialog = (SprintTimerDialog*)Marshal.AllocHGlobal(sizeof(SprintTimerDialog));
            *dialog = default;
            dialog->mTimer = SprintTimer.Create();
            var window = new NorlaNix.SprintDialog();
            var handler = new SprintTimerDlgEventHandler(window, dialog, script);
            dialog->mWindow = NativeSlot.Hold(window);
            dialog->mHandler = NativeSlot.Hold(handler);
            handler.RegisterEvents();
            window.Closed += (sender, args) =>
            {
                handler.StopTicking();
                SprintTimer.Destroy(dialog->mTimer);
                NativeSlot.Free(dialog->mWindow, dialog->mHandler);
                Marshal.FreeHGlobal((IntPtr)dialog);
            };
            window.Show();
        }

        public static void CloseDialog(SprintTimerDialog* dialog)
        {
            ((NorlaNix.SprintDialog)GCHandle.FromIntPtr(dialog->mWindow).Target).Close();
        }

        /// <summary>
        /// Keeps the script's counts as the sprint starts.
        /// </summary>
        public static void MarkStart(SprintTimerDialog* dialog, FDScript script)
        {
            dialog->mStartWords = script.WordCount;
            dialog->mStartPages = script.PageCount;
        }

        public static int WordsWritten(SprintTimerDialog* dialog, FDScript script) => script.WordCount - dialog->mStartWords;

        public static int PagesWritten(SprintTimerDialog* dialog, FDScript script) => script.PageCount - dialog->mStartPages;
    }
}
