using belleria.win.wpf;
using NorlaNix;
using System.Windows.Controls;

namespace belleria.win.FWPFPersonaQsSheet
{
    unsafe partial class FWPFPersonaQsEventHandler : PersonaEventHandler
    {
        private PersonaQs mXaml;
        private FWPFPersonaQsController* mController;

        unsafe private void RegisterEvents()
        {
        }
        /// <summary>
        /// The base constructor receives the dialog title, a name and the result of
        /// FWPFPersonaQsDialogInit. That call runs before this body, so mController and mXaml are
        /// still unset while it runs.
        /// </summary>
        public unsafe FWPFPersonaQsEventHandler(FWPFPersonaQsController* mController, PersonaQs xaml) : base("Persona QuickStart", "PersonaQuickStart",
              FWPFPersonaQsDialogInit(mController))
        {
            mXaml = xaml;
            this.mController = mController;
        }
    }
}
