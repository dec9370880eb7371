using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using belleria.win.FWPFPersonaQsSheet;
using belleria.win.FWPFProductivityGoalsSheet;
using FDSQLite;
using NorlaNix;

namespace belleria.win.wpf
{
    /// <summary>
    /// The native controller of the persona questionnaire (NorlaNix.PersonaQs): it shows the
    /// questionnaire and keeps its answers.
    /// </summary>
    public unsafe struct FWPFPersonaQsController
    {
        private IntPtr mWindow;   // GCHandle of the PersonaQs window
        private IntPtr mHandler;  // GCHandle of the FWPFPersonaQsEventHandler

        public static void Show()
        {
            var controller = (FWPFPersonaQsController*)Marshal.AllocHGlobal(sizeof(FWPFPersonaQsController));
            var window = new PersonaQs();
            var handler = new FWPFPersonaQsEventHandler(controller, window);
            controller->mWindow = NativeSlot.Hold(window);
            controller->mHandler = NativeSlot.Hold(handler);
            window.EventHandler = handler;
            window.Title = handler.DialogTitle;
            window.Name = handler.DialogName;
            // The questionnaire stays on top of the window it was opened from.
            new WindowInteropHelper(window).Owner = handler.OwnerWindow;
            FWPFDisplayMgr.ShowDialog(window);
            NativeSlot.Free(controller->mWindow, controller->mHandler);
            Marshal.FreeHGlobal((IntPtr)controller);
        }

        /// <summary>
        /// Keeps the answers: goals in the productivity store, through the goals sheet's own save
        /// (a questionnaire left with no goal changes none); the theme, format, feedback choice
        /// and starting option in the program's settings. A theme never chosen leaves the setting
        /// as it was.
        /// </summary>
        public static void ApplyPersona(FWPFPersonaQsController* controller, Persona persona)
        {
            if (persona.pageGoal > 0 || persona.wordGoal > 0 || persona.timeGoal > 0)
            {
                FWPFProductivityGoalsSheetEventHandler.SaveGoals(FDProductivityStore.Default.LoadGoals(),
                    persona.pageGoal.ToString(), persona.pageGoalFreq.ToString(),
                    persona.wordGoal.ToString(), persona.wordGoalFreq.ToString(),
                    persona.timeGoal.ToString(), persona.timeGoalType.ToString(), persona.timeGoalFreq.ToString());
            }
            Properties.Settings settings = Properties.Settings.Default;
            if (persona.themeSet)
            {
                settings.PersonaTheme = persona.themeOption.ToString();
            }
            settings.PersonaFormat = persona.format.ToString();
            settings.FeedbackOptIn = persona.feedbackCheckboxState;
            settings.PersonaStart = persona.startingOption.ToString();
            settings.Save();
        }
    }
}
