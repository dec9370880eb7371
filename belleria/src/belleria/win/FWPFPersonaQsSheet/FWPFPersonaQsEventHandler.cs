using System.Windows;
using NorlaNix;
using belleria.win.wpf;

namespace belleria.win.FWPFPersonaQsSheet
{
    unsafe class FWPFPersonaQsEventHandler : PersonaEventHandler
    {
        private PersonaQs mXaml;
        private FWPFPersonaQsController* mController;

        private void RegisterEvents()
        {
        }
        /// <summary>
        /// The controller is held as a raw pointer, so it must outlive this handler.
        /// </summary>
        public FWPFPersonaQsEventHandler(FWPFPersonaQsController* mController, PersonaQs xaml)
        {
                mXaml = xaml;
            this.mController = mController;

        }
    }
}
