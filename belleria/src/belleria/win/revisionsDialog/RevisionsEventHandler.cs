/*
 * Binds the Revisions dialog's controls to an FDRevisionMgr. RegisterEvents sets the captions,
 * loads each option from the manager and fills the set list before attaching any handler. The
 * check boxes and the text-and-marks choice write into the manager as soon as they change, while
 * the mark location is written only on OK. Adding, removing, editing and stepping sets go through
 * static RevisionsDialog helpers, and each of those handlers calls RefreshList afterwards so the
 * rows, the selection, the active label and the Remove button stay in step.
 */
using System.Windows;
using belleria.win.wpf;
using NorlaNix;

namespace belleria.win.revisionsDialog
{
    /// <summary>
    /// Wires the Revisions dialog to a copy of the script's revisions: the options, the list of
    /// sets, and adding, removing, editing and stepping the active set.
    /// </summary>
    public class RevisionsEventHandler
    {
        private RevisionsDialogUI mUI;
        private unsafe RevisionsDialog* mOwner;
        private FDRevisionMgr mRevisions;

        public unsafe RevisionsEventHandler(RevisionsDialogUI dlgUI, RevisionsDialog* owner, FDRevisionMgr revisions)
        {
            mUI = dlgUI;
            mOwner = owner;
            mRevisions = revisions;
        }

        public void RegisterEvents()
        {
            mUI.Title = "Revisions";
            mUI.cbRevisionMode.Content = "Revision mode";
            mUI.cbShowPageColor.Content = "Show page colour";
            mUI.btnOK.Content = "OK";
            mUI.btnCancel.Content = "Cancel";
            mUI.btnPrevious.Content = "Previous";
            mUI.btnNext.Content = "Next";
            mUI.btnAdd.Content = "Add";
            mUI.btnRemove.Content = "Remove";
            mUI.btnEdit.Content = "Edit";
            mUI.cbRevisionMode.IsChecked = mRevisions.RevisionMode;
            mUI.cbShowPageColor.IsChecked = mRevisions.ShowPageColor;
            mUI.cmbTextAndMarks.ItemsSource = new[] { "Text and marks", "Text only", "Marks only" };
            // The combo's item order must follow the TextAndMarks enum values, since the index is
            // cast in both directions.
            mUI.cmbTextAndMarks.SelectedIndex = (int)mRevisions.TextAndMarksOption;
            mUI.dudMarkLocation.Value = mRevisions.MarkLocation;
            RefreshList();

            // IsChecked is a bool?, and comparing it with true turns an indeterminate null into
            // false.
            mUI.cbRevisionMode.Click += (sender, args) => mRevisions.RevisionMode = mUI.cbRevisionMode.IsChecked == true;
            mUI.cbShowPageColor.Click += (sender, args) => mRevisions.ShowPageColor = mUI.cbShowPageColor.IsChecked == true;
            mUI.cmbTextAndMarks.SelectionChanged += (sender, args) => mRevisions.TextAndMarksOption = (FDRevisionMgr.TextAndMarks)mUI.cmbTextAndMarks.SelectedIndex;
            // RefreshList follows each step so the "Active:" label names the newly active set.
            mUI.btnPrevious.Click += (sender, args) => { RevisionsDialog.StepActiveSet(mRevisions, -1); RefreshList(); };
            mUI.btnNext.Click += (sender, args) => { RevisionsDialog.StepActiveSet(mRevisions, 1); RefreshList(); };
            mUI.btnAdd.Click += OnClickedAdd;
            // The selected index is passed as is. RefreshList enables this button only while more
            // than one set exists, so the last remaining set cannot be removed from here.
            mUI.btnRemove.Click += (sender, args) => { RevisionsDialog.RemoveSet(mRevisions, mUI.lvRevisionSets.SelectedIndex); RefreshList(); };
            mUI.btnEdit.Click += OnClickedEdit;
            mUI.lvRevisionSets.MouseDoubleClick += OnClickedEdit;
            mUI.btnOK.Click += OnClickedOK;
            mUI.btnCancel.Click += (sender, args) => mUI.DialogResult = false;
        }

        private void OnClickedOK(object sender, RoutedEventArgs args)
        {
            // An empty spinner leaves the stored mark location unchanged rather than clearing it.
            if (mUI.dudMarkLocation.Value.HasValue)
            {
                mRevisions.MarkLocation = mUI.dudMarkLocation.Value.Value;
            }
            mUI.DialogResult = true;
        }

        private void RefreshList()
        {
            int selected = mUI.lvRevisionSets.SelectedIndex;
            mUI.lvRevisionSets.ItemsSource = RevisionsDialog.GetRows(mRevisions);
            // This keeps the same row selected, pulled back to the last row if the list shrank.
            // For example, row 3 of 4 becomes row 2 once a set is removed, and -1 (no selection)
            // stays -1.
            mUI.lvRevisionSets.SelectedIndex = System.Math.Min(selected, mRevisions.Sets.Count - 1);
            // This indexes Sets with ActiveSet directly, so the manager must always hold a valid
            // active index.
            mUI.lblActiveRevisionSet.Content = "Active: " + mRevisions.Sets[mRevisions.ActiveSet].Label;
            mUI.btnRemove.IsEnabled = mRevisions.Sets.Count > 1;
        }

        /// <summary>
        /// A new set opens in the editor; Cancel there takes it away again.
        /// </summary>
        private void OnClickedAdd(object sender, RoutedEventArgs args)
        {
            int index = RevisionsDialog.AddSet(mRevisions);
            // A false result, meaning the editor was cancelled, undoes the add by removing the new
            // set at the index AddSet returned.
            if (!RevisionsDialog.EditSet(mRevisions, index))
            {
                mRevisions.Sets.RemoveAt(index);
            }
            RefreshList();
            // The new set is selected, clamped to the last row in case the cancelled set was
            // removed from the end.
            mUI.lvRevisionSets.SelectedIndex = System.Math.Min(index, mRevisions.Sets.Count - 1);
        }

        private void OnClickedEdit(object sender, RoutedEventArgs args)
        {
            // A double-click or Edit with nothing selected does nothing.
            if (mUI.lvRevisionSets.SelectedIndex >= 0)
            {
                RevisionsDialog.EditSet(mRevisions, mUI.lvRevisionSets.SelectedIndex);
                RefreshList();
            }
        }
    }
}
