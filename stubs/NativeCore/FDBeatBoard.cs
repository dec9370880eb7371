// Stand-in for the program's native editor engine (the C++ core, not in this tree): the script's
// beat boards, kept in memory for the run. See README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A beat: a box of text at a place on a board.
/// </summary>
public class FDBeat
{
    public string Id = Guid.NewGuid().ToString("N");
    public double X;
    public double Y;
    public double Width = FDBeatBoard.kBeatWidth;
    public double Height = FDBeatBoard.kBeatHeight;
    public string Text = "";
}

/// <summary>
/// A board of beats.
/// </summary>
public class FDBeatBoard
{
    public const double kBeatWidth = 160;
    public const double kBeatHeight = 100;

    public string Id = Guid.NewGuid().ToString("N");
    public string Name;
    public List<FDBeat> Beats = new List<FDBeat>();

    /// <summary>
    /// A new beat with its top-left corner at the point, never left of or above the board.
    /// </summary>
    public FDBeat AddBeat(double x, double y)
    {
        var beat = new FDBeat { X = Math.Max(0, x), Y = Math.Max(0, y) };
        Beats.Add(beat);
        return beat;
    }

    public FDBeat FindBeat(string id) => Beats.FirstOrDefault(beat => beat.Id == id);

    public bool MoveBeat(string id, double x, double y)
    {
        FDBeat beat = FindBeat(id);
        if (beat == null)
            return false;
        beat.X = Math.Max(0, x);
        beat.Y = Math.Max(0, y);
        return true;
    }

    public bool SetBeatText(string id, string text)
    {
        FDBeat beat = FindBeat(id);
        if (beat == null)
            return false;
        beat.Text = text ?? "";
        return true;
    }

    public bool DeleteBeat(string id) => Beats.RemoveAll(beat => beat.Id == id) > 0;
}

/// <summary>
/// The script's boards and the one shown.
/// </summary>
public class FDBeatBoards
{
    public List<FDBeatBoard> Boards = new List<FDBeatBoard> { new FDBeatBoard { Name = "Board 1" } };
    public int Active;

    public FDBeatBoard ActiveBoard => Boards[Active];

    public FDBeatBoard AddBoard()
    {
        var board = new FDBeatBoard { Name = "Board " + (Boards.Count + 1) };
        Boards.Add(board);
        return board;
    }

    /// <summary>
    /// Shows the board with the identifier; an unknown one changes nothing.
    /// </summary>
    public bool SelectBoard(string id)
    {
        int index = Boards.FindIndex(board => board.Id == id);
        if (index < 0)
            return false;
        Active = index;
        return true;
    }
}
