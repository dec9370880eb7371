/*
 * Exercises beat boards: adding, moving, editing and deleting beats; the drop-position helper used
 * when a held beat is released; switching between boards; and the zoom scale arithmetic. Each test
 * builds its own FDScript, so nothing is shared between them.
 */
using belleria.win.wpf;
using Xunit;

public class BeatBoardTests
{
    [Fact]
    public void BeatsAreAddedMovedEditedAndDeleted()
    {
        var boards = new FDScript().Boards;
        FDBeatBoard board = boards.ActiveBoard;
        // A beat asked for at X -30 is expected at X 0, so a negative coordinate is pulled onto
        // the board. The -5 given to MoveBeat below likewise becomes Y 0.
        FDBeat first = board.AddBeat(-30, 40);
        FDBeat second = board.AddBeat(300, 200);
        Assert.Equal(0, first.X);
        Assert.Equal(40, first.Y);

        Assert.True(board.MoveBeat(second.Id, 500, -5));
        Assert.Equal(500, second.X);
        Assert.Equal(0, second.Y);
        Assert.True(board.SetBeatText(first.Id, "The hero leaves home."));
        Assert.Equal("The hero leaves home.", board.FindBeat(first.Id).Text);

        Assert.True(board.DeleteBeat(first.Id));
        // Deleting or moving an id that is already gone returns false rather than throwing.
        Assert.False(board.DeleteBeat(first.Id));
        Assert.False(board.MoveBeat(first.Id, 1, 1));
        Assert.Equal(new[] { second }, board.Beats);
    }

    [Fact]
    public void DropsKeepWhereTheBeatWasHeld()
    {
        FDBeatBoard board = new FDScript().Boards.ActiveBoard;
        FDBeat first = board.AddBeat(100, 100);
        FDBeat second = board.AddBeat(300, 100);
        // Held 30, 20 from its corner: a short move over its own place.
        Assert.Equal(new double[] { 104, 100 }, FDCoreUtils.GetDropPosition(134, 120, 30, 20));
        // Over another beat it takes that beat's place.
        double[] position = FDCoreUtils.GetDropPosition(330, 120, 30, 20);
        Assert.True(board.MoveBeat(first.Id, position[0], position[1]));
        // The position came from a drop point over the second beat, so the first beat now shares
        // the second one's X.
        Assert.Equal(second.X, board.FindBeat(first.Id).X);
        // Near the board's edge it stays on the board.
        Assert.Equal(new double[] { 0, 0 }, FDCoreUtils.GetDropPosition(10, 5, 30, 20));
    }

    [Fact]
    public void BoardsSwitch()
    {
        var boards = new FDScript().Boards;
        FDBeatBoard first = boards.ActiveBoard;
        first.AddBeat(10, 10);
        FDBeatBoard second = boards.AddBoard();
        Assert.Equal("Board 2", second.Name);
        // Adding a board does not select it. The active board changes only when SelectBoard
        // succeeds, and an unknown id leaves it as it was.
        Assert.Same(first, boards.ActiveBoard);

        Assert.True(boards.SelectBoard(second.Id));
        Assert.Empty(boards.ActiveBoard.Beats);
        Assert.False(boards.SelectBoard("no such board"));
        Assert.Same(second, boards.ActiveBoard);
    }

    [Fact]
    public void ZoomArithmetic()
    {
        // The expected values fit zoom percent / 100 × dpi / 96. For example, 100 at 144 dpi gives
        // 1.5, and 50 at 144 gives 0.75.
        Assert.Equal(1.0, FDCoreUtils.GetScaleFactor(100, 96));
        Assert.Equal(1.5, FDCoreUtils.GetScaleFactor(100, 144));
        Assert.Equal(0.75, FDCoreUtils.GetScaleFactor(50, 144));
    }
}
