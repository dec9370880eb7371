using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using belleria.win.TutorialPopover;
using NorlaNix;

namespace belleria.win.wpf
{
    /// <summary>
    /// The native owner of the tutorial popover (NorlaNix.TutorialPopover): the popover, its
    /// handler, and the tutorials read from the data file shipped with the program.
    /// </summary>
    public unsafe struct FWPFTutorialPopover
    {
        public static readonly string kTutorialFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Tutorial", "Tutorial.txt");

        private IntPtr mPopover;  // GCHandle of the TutorialPopover window
        private IntPtr mHandler;  // GCHandle of the FWPFTutorialPopoverEventHandler

        /// <summary>
        /// Reads the tutorials: "# name" starts a tutorial, "## title" starts one of its steps, and
        /// the lines after a step's title are its body.
        /// </summary>
        public static Dictionary<string, List<object>>[][] LoadTutorials(string path)
        {
            var tutorials = new List<List<Dictionary<string, List<object>>>>();
            List<object> body = null;
            foreach (string line in File.ReadAllLines(path).Where(line => line.Trim().Length > 0))
            {
                if (line.StartsWith("## "))
                {
                    body = new List<object>();
                    tutorials.Last().Add(new Dictionary<string, List<object>> { { line.Substring(3), body } });
                }
                else if (line.StartsWith("# "))
                {
                    tutorials.Add(new List<Dictionary<string, List<object>>>());
                    body = null;
                }
                else
                {
                    body?.Add(line);
                }
            }
            return tutorials.Where(steps => steps.Count > 0).Select(steps => steps.ToArray()).ToArray();
        }

        /// <summary>
        /// Shows the popover at the first step, beside the beat board window; the later steps
        /// point at the document window.
        /// </summary>
        public static void Show(Window documentWindow, Window boardWindow)
        {
            var owner = (FWPFTutorialPopover*)Marshal.AllocHGlobal(sizeof(FWPFTutorialPopover));
            PersonaFormat format;
            Enum.TryParse(Properties.Settings.Default.PersonaFormat, out format);
            var popover = new NorlaNix.TutorialPopover(LoadTutorials(kTutorialFile), (int)format);
            var handler = new FWPFTutorialPopoverEventHandler(owner, popover, documentWindow, boardWindow);
            owner->mPopover = NativeSlot.Hold(popover);
            owner->mHandler = NativeSlot.Hold(handler);
            popover.TutorialDelegate = handler;
            new WindowInteropHelper(popover).Owner = new WindowInteropHelper(documentWindow).Handle;
            popover.Closed += (sender, args) =>
            {
                NativeSlot.Free(owner->mPopover, owner->mHandler);
                Marshal.FreeHGlobal((IntPtr)owner);
            };
            popover.Show();
            handler.PopOver(TutorialPopoverLocation.BeatBoard);
        }
    }
}
