using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Media;
using belleria.win.revisionsDialog;

namespace belleria.win.wpf
{
    /// <summary>
    /// A row of the Revisions dialog's list.
    /// </summary>
    public class RevisionSet
    {
        public string Active { get; set; }
        public Brush PageColor { get; set; }
        public string Label { get; set; }
        public string Mark { get; set; }
        public string Showing { get; set; }
    }

    /// <summary>
    /// The native owner of the Revisions dialog (NorlaNix.RevisionsDialogUI). The dialog works on
    /// a copy of the script's revisions; OK puts the copy in the script, Cancel drops it.
    /// </summary>
    public unsafe struct RevisionsDialog
    {
        private IntPtr mUI;        // GCHandle of the RevisionsDialogUI window
        private IntPtr mHandler;   // GCHandle of the RevisionsEventHandler
        private IntPtr mRevisions; // GCHandle of the FDRevisionMgr copy being edited

        public static bool Show(FDScript script)
        {
            var dialog = (RevisionsDialog*)Marshal.AllocHGlobal(sizeof(RevisionsDialog));
            FDRevisionMgr revisions = script.Revisions.Clone();
            var ui = new NorlaNix.RevisionsDialogUI();
            var handler = new RevisionsEventHandler(ui, dialog, revisions);
            dialog->mUI = NativeSlot.Hold(ui);
            dialog->mHandler = NativeSlot.Hold(handler);
            dialog->mRevisions = NativeSlot.Hold(revisions);
            handler.RegisterEvents();
            bool accepted = FWPFDisplayMgr.ShowDialog(ui);
            if (accepted)
            {
                script.Revisions = revisions;
            }
            ui.SaveSettings();
            NativeSlot.Free(dialog->mUI, dialog->mHandler, dialog->mRevisions);
            Marshal.FreeHGlobal((IntPtr)dialog);
            return accepted;
        }

        /// <summary>
        /// The list's rows, in the sets' order.
        /// </summary>
        public static List<RevisionSet> GetRows(FDRevisionMgr revisions)
        {
            var rows = new List<RevisionSet>();
            for (int i = 0; i < revisions.Sets.Count; i++)
            {
                FDRevisionObject revision = revisions.Sets[i];
                rows.Add(new RevisionSet
                {
                    Active = i == revisions.ActiveSet ? "\u2022" : "",
                    PageColor = new SolidColorBrush(FWPFWindowsAdapter.FDColorToColor(revision.mPageColor)),
                    Label = revision.Label,
                    Mark = revision.mMark == '\0' ? "" : revision.mMark.ToString(),
                    Showing = revision.mShowOnPages ? "Yes" : "No"
                });
            }
            return rows;
        }

        /// <summary>
        /// Adds a set after the last one, with the next label and a mark, and returns its index.
        /// </summary>
        public static int AddSet(FDRevisionMgr revisions)
        {
            revisions.Sets.Add(FDRevisionObject.Create("Revision " + (revisions.Sets.Count + 1), new FDColor(0xFFFF, 0xFFFF, 0xFFFF), '*'));
            return revisions.Sets.Count - 1;
        }

        /// <summary>
        /// Removes a set; the active set stays the same set, or the one before it when it was the
        /// one removed. The last set is never removed.
        /// </summary>
        public static void RemoveSet(FDRevisionMgr revisions, int index)
        {
            if (revisions.Sets.Count <= 1 || index < 0 || index >= revisions.Sets.Count)
                return;
            revisions.Sets.RemoveAt(index);
            if (revisions.ActiveSet > index || revisions.ActiveSet >= revisions.Sets.Count)
            {
                revisions.ActiveSet = Math.Max(0, revisions.ActiveSet - 1);
            }
        }

        /// <summary>
        /// Makes the set before (step -1) or after (step 1) the active one active, within the list.
        /// </summary>
        public static void StepActiveSet(FDRevisionMgr revisions, int step)
        {
            revisions.ActiveSet = Math.Max(0, Math.Min(revisions.Sets.Count - 1, revisions.ActiveSet + step));
        }

        /// <summary>
        /// Edits a set in the revision-set editor; OK keeps the edit.
        /// </summary>
        public static bool EditSet(FDRevisionMgr revisions, int index)
        {
            var revision = (FDRevisionObject*)Marshal.AllocHGlobal(sizeof(FDRevisionObject));
            *revision = revisions.Sets[index];
            bool accepted = RevisionSetEdit.Show(revision);
            if (accepted)
            {
                revisions.Sets[index] = *revision;
            }
            Marshal.FreeHGlobal((IntPtr)revision);
            return accepted;
        }
    }
}
