/*
 * Exercises the revision-set pieces of the editor. It covers conversion of colour channels between
 * the 0–255 range and the 16-bit range, and adding, removing and stepping through sets on an
 * FDRevisionMgr. It also covers merging an underline style into a formatting bit mask, and editing
 * a cloned manager that replaces the script's only when assigned back. The set test keeps one
 * manager and calls the static RevisionsDialog helpers in sequence, so each assertion depends on
 * the state the earlier calls left.
 */
using belleria.win.wpf;
using belleria.win.wpf.revSetEdit;
using Xunit;

public class RevisionTests
{
    [Fact]
    public void ColourChannelsConvertBothWays()
    {
        // The expected pairs fit a factor of 257 between the ranges: 255 × 257 = 65535 and 128 ×
        // 257 = 32896, while 32768 / 257 ≈ 127.5 comes back as 128.
        Assert.Equal(255, FWPFWindowsAdapter.ColorRefComponentToRgb(65535));
        Assert.Equal(128, FWPFWindowsAdapter.ColorRefComponentToRgb(32768));
        Assert.Equal(1, FWPFWindowsAdapter.ColorRefComponentToRgb(257));
        Assert.Equal(65535, FWPFWindowsAdapter.RgbComponentToColorRef(255));
        Assert.Equal(32896, FWPFWindowsAdapter.RgbComponentToColorRef(128));
        // Every 8-bit value must survive the trip to the wide range and back unchanged.
        for (int component = 0; component < 256; component++)
        {
            Assert.Equal(component, FWPFWindowsAdapter.ColorRefComponentToRgb(FWPFWindowsAdapter.RgbComponentToColorRef(component)));
        }
    }

    [Fact]
    public void SetsAreAddedRemovedAndSteppedInOrder()
    {
        // A default manager starts with one set, so the first two AddSet calls return the new
        // indices 1 and 2, and the third set is labelled with its 1-based position.
        var revisions = FDRevisionMgr.CreateDefault();
        Assert.Equal(1, RevisionsDialog.AddSet(revisions));
        Assert.Equal(2, RevisionsDialog.AddSet(revisions));
        Assert.Equal("Revision 3", revisions.Sets[2].Label);

        // Stepping clamps at both ends: -1 from index 0 stays at 0, and three steps up from 0 stop
        // at the last index, 2.
        RevisionsDialog.StepActiveSet(revisions, -1);
        Assert.Equal(0, revisions.ActiveSet);
        RevisionsDialog.StepActiveSet(revisions, 1);
        RevisionsDialog.StepActiveSet(revisions, 1);
        RevisionsDialog.StepActiveSet(revisions, 1);
        Assert.Equal(2, revisions.ActiveSet);

        // Removing a set before the active one keeps the same set active.
        RevisionsDialog.RemoveSet(revisions, 0);
        Assert.Equal(new[] { "Revision 2", "Revision 3" }, new[] { revisions.Sets[0].Label, revisions.Sets[1].Label });
        Assert.Equal(1, revisions.ActiveSet);
        // Removing the active last set makes the one before it active.
        RevisionsDialog.RemoveSet(revisions, 1);
        Assert.Equal(0, revisions.ActiveSet);
        // The last set stays.
        RevisionsDialog.RemoveSet(revisions, 0);
        Assert.Single(revisions.Sets);
    }

    [Fact]
    public void UnderlineStyleReplacesTheOtherAndUncheckingClearsAll()
    {
        // Bold is the non-underline bit that must pass through UnderlineFormatting unchanged.
        const int bold = (int)FDRevisionTextFormatting.kRevisionSetTextFormatBold;
        int dash = bold | (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDash;
        // Unchecked (-1): no underline bit is left, the other formatting stays.
        Assert.Equal(bold, RevisionSetEventHandler.UnderlineFormatting(dash, (FDRevisionMgr.UnderlineStyleType)(-1)));
        // Checked again: the single style alone.
        Assert.Equal(bold | (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineSingle,
            RevisionSetEventHandler.UnderlineFormatting(dash, FDRevisionMgr.UnderlineStyleType.kUnderlineStyleSingle));
    }

    [Fact]
    public void DialogCopyLeavesTheScriptUntilOK()
    {
        var script = new FDScript();
        // The dialog works on a Clone, so every change below touches only the copy until it is
        // assigned back to script.Revisions.
        FDRevisionMgr copy = script.Revisions.Clone();
        RevisionsDialog.AddSet(copy);
        FDRevisionObject first = copy.Sets[0];
        // A 100-character label is stored cut to kMaxLabel - 1 characters, as the assertion after
        // the assignment shows.
        first.Label = new string('x', 100);
        first.mTextFormatting = (int)(FDRevisionTextFormatting.kRevisionSetTextFormatBold | FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDash);
        // The edited object is put back into the list so that the copy holds the new label and
        // formatting.
        copy.Sets[0] = first;
        copy.RevisionMode = true;

        // Cancel: the script keeps its sets.
        Assert.Single(script.Revisions.Sets);
        Assert.Equal("Blue Revision", script.Revisions.Sets[0].Label);
        Assert.False(script.Revisions.RevisionMode);

        // OK: the copy becomes the script's.
        script.Revisions = copy;
        Assert.Equal(2, script.Revisions.Sets.Count);
        Assert.Equal(FDRevisionObject.kMaxLabel - 1, script.Revisions.Sets[0].Label.Length);
        Assert.True(((FDRevisionTextFormatting)script.Revisions.Sets[0].mTextFormatting).HasFlag(FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDash));
    }
}
