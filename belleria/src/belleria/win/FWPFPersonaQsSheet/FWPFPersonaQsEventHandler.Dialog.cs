using System;
using System.Runtime.InteropServices;
using NorlaNix;
using belleria.win.wpf;

namespace belleria.win.FWPFPersonaQsSheet
{
    unsafe partial class FWPFPersonaQsEventHandler
    {
        /// <summary>
        /// The handle of the window the questionnaire opens from: the active window, if any.
        /// </summary>
        private static IntPtr FWPFPersonaQsDialogInit(FWPFPersonaQsController* controller)
        {
            return GetActiveWindow();
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Hands the answers to the controller and closes the questionnaire.
        /// </summary>
        public override void CloseDialog(Persona persona)
        {
            FWPFPersonaQsController.ApplyPersona(mController, persona);
            mXaml.Close();
        }
    }
}
