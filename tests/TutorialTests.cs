/*
 * Checks loading of the shipped tutorial file and the placement of the tutorial popover for each
 * screen location.
 */
using System.IO;
using System.Linq;
using belleria.win.TutorialPopover;
using belleria.win.wpf;
using NorlaNix;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void ShippedTutorialsHoldTheThreeSegments()
    {
        // Each tutorial is an array of steps, and each step is a dictionary with one title mapped
        // to its list of entries.
        var tutorials = FWPFTutorialPopover.LoadTutorials(Path.Combine(System.AppContext.BaseDirectory, "Data", "Tutorial", "Tutorial.txt"));
        Assert.Equal(3, tutorials.Length);
        Assert.All(tutorials, steps => Assert.All(steps, step => Assert.Single(step)));
        Assert.Equal("Lay out your story", tutorials[0][0].Keys.Single());
        Assert.Equal(2, tutorials[0][0].Values.Single().Count);
        Assert.Equal(2, tutorials[2].Length);
    }

    [Fact]
    public void PopoverIsPlacedForEachLocation()
    {
        // With arguments 100, 800 and 300, the expected x values work out as follows. 140 = 100 +
        // 40 on the left, and 350 = 100 + (800 − 300) / 2 for the centred outline. 560 places a
        // right edge at 860, which sits 40 short of 900.
        double[] board = FWPFTutorialPopoverEventHandler.Place(TutorialPopoverLocation.BeatBoard, 100, 50, 800, 600, 300, 200, out AnchorSide side);
        Assert.Equal(AnchorSide.Left, side);
        Assert.Equal(new[] { 140.0, 150.0 }, board);

        double[] outline = FWPFTutorialPopoverEventHandler.Place(TutorialPopoverLocation.Outline, 100, 50, 800, 600, 300, 200, out side);
        Assert.Equal(AnchorSide.Top, side);
        Assert.Equal(new[] { 350.0, 110.0 }, outline);

        FWPFTutorialPopoverEventHandler.Place(TutorialPopoverLocation.SendOutlineToScript, 100, 50, 800, 600, 300, 200, out side);
        Assert.Equal(AnchorSide.Top, side);

        double[] script = FWPFTutorialPopoverEventHandler.Place(TutorialPopoverLocation.Script, 100, 50, 800, 600, 300, 200, out side);
        Assert.Equal(AnchorSide.Right, side);
        Assert.Equal(new[] { 560.0, 150.0 }, script);
    }
}
