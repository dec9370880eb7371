using System.Windows;
using NorlaNix;
using belleria.win.wpf;

namespace belleria.win.FWPFPersonaQsSheet
{
    unsafe partial class FWPFPersonaQsEventHandler : PersonaEventHandler
    {
        private PersonaQs mXaml;
        private FWPFPersonaQsController* mController;

        private void RegisterEvents()
        {
        }
        /// <summary>
        /// The controller is held as a raw pointer, so it must outlive this handler. The base
        /// constructor receives the dialog title, a name and the result of
        /// FWPFPersonaQsDialogInit. That call runs before this body, so mController and mXaml are
        /// still unset while it runs.
        /// </summary>
        public FWPFPersonaQsEventHandler(FWPFPersonaQsController* mController, PersonaQs xaml) : base("Persona QuickStart", "PersonaQuickStart",
              FWPFPersonaQsDialogInit(mController))
        {
                mXaml = xaml;
            this.mController = mController;

        }
    }
}
