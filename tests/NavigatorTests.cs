/*
 * Checks FDNavigatorModel, the table behind the navigator. It covers rows read from the script's
 * scenes and their cells; search and filter narrowing; sorting, column order and export; the tabs;
 * and writing cells back. It also covers note rows and row moves, which rewrite the script; trait
 * columns on the characters tab; and the cell-movement helpers. The last test pins the byte offset
 * of FDDynamicTable's next-page field, which Module1.SetNextPageRecommendation writes through a
 * pointer.
 */
using System.Linq;
using System.Runtime.InteropServices;
using belleria.win.wpf;
using Xunit;

public unsafe class NavigatorTests
{
    private const string kScript =
        "INT. KITCHEN - DAY\nANNA\nCoffee?\n\n" +
        "EXT. GARDEN - NIGHT\nBOB\nStars.\n\n" +
        "INT. HALL - DAY\nAnna passes Bob.\n";

    private static FDNavigatorModel CreateModel() => new FDNavigatorModel(new FDScript { Text = kScript });

    /// <summary>
    /// Reads the heading cell of each row as the model currently narrows and sorts them.
    /// </summary>
    private static string[] Headings(FDNavigatorModel model) =>
        model.GetRows().Select(row => model.GetCellText(row, FDNavigatorModel.kHeading)).ToArray();

    [Fact]
    public void RowsComeFromScenesAndNarrowAndSort()
    {
        FDNavigatorModel model = CreateModel();
        Assert.Equal(new[] { "INT. KITCHEN - DAY", "EXT. GARDEN - NIGHT", "INT. HALL - DAY" }, Headings(model));
        var hall = model.GetRows()[2];
        Assert.Equal("3", model.GetCellText(hall, FDNavigatorModel.kScene));
        Assert.Equal("ANNA, BOB", model.GetCellText(hall, FDNavigatorModel.kCharacters));
        // The hall scene is one line of action after its heading, and its length shows as 1/8 of a
        // page.
        Assert.Equal("1/8", model.GetCellText(hall, FDNavigatorModel.kLength));

        // The search matches case-insensitively, keeping the kitchen and the hall. The filter
        // "bob" then keeps only the hall, whose Characters cell reads "ANNA, BOB".
        model.SearchString = "int.";
        Assert.Equal(2, model.GetRows().Count);
        model.FilterString = "bob";
        Assert.Equal(new[] { "INT. HALL - DAY" }, Headings(model));
        // A hidden column is not searched.
        model.SetColumnVisible(FDNavigatorModel.kCharacters, false);
        Assert.Empty(model.GetRows());
        model.SearchString = model.FilterString = "";

        model.SetSort(FDNavigatorModel.kHeading);
        Assert.Equal(new[] { "EXT. GARDEN - NIGHT", "INT. HALL - DAY", "INT. KITCHEN - DAY" }, Headings(model));
        // Setting the same sort column again reverses the order: first ascending by heading text,
        // then descending.
        model.SetSort(FDNavigatorModel.kHeading);
        Assert.Equal(new[] { "INT. KITCHEN - DAY", "INT. HALL - DAY", "EXT. GARDEN - NIGHT" }, Headings(model));
        // Numeric cells compare as numbers, so "9" sorts before "10", unlike plain string order.
        Assert.True(FDNavigatorModel.CompareCells("9", "10") < 0);

        // The named columns move to the front in the given order and the rest follow. The tab
        // still has eight columns, and the export's first line is a tab-separated header.
        model.SetColumnOrder(new[] { FDNavigatorModel.kHeading, FDNavigatorModel.kScene });
        Assert.Equal(FDNavigatorModel.kHeading, model.CurrentTab.Columns[0].Name);
        Assert.Equal(8, model.CurrentTab.Columns.Count);
        Assert.Equal("Heading\tScene\tPage\tLength\tSummary\tColor\tDone", model.ExportLines().First());
    }

    [Fact]
    public void TabsAreAddedRenamedAndDeleted()
    {
        FDNavigatorModel model = CreateModel();
        // A new model has one Scenes tab and one Characters tab, and a second script tab is
        // numbered Scenes 2.
        Assert.Equal(new[] { "Scenes", "Characters" }, model.Tabs.Select(tab => tab.Title));
        NavTab scenes2 = model.AddTab(NavTabKind.Script);
        Assert.Equal("Scenes 2", scenes2.Title);
        Assert.True(model.SelectTab(scenes2.Uid));
        // A title of only spaces is refused.
        Assert.False(model.RenameTab(scenes2.Uid, "  "));
        Assert.True(model.RenameTab(scenes2.Uid, "Act One"));
        Assert.True(model.DeleteTab(scenes2.Uid));
        // With Scenes 2 gone, the current tab is index 1, the Characters tab. Deleting Scenes then
        // leaves Characters alone, and the last remaining tab cannot be deleted.
        Assert.Equal(1, model.CurrentTabIndex);
        Assert.True(model.DeleteTab(model.Tabs[0].Uid));
        Assert.False(model.DeleteTab(model.Tabs[0].Uid));
        Assert.Equal(NavTabKind.Characters, model.CurrentTab.Kind);
        Assert.Equal(new[] { "ANNA", "BOB" }, model.GetRows().Select(row => row.Character));
    }

    [Fact]
    public void CellsWriteBackByType()
    {
        FDNavigatorModel model = CreateModel();
        var kitchen = model.GetRows()[0];
        Assert.True(model.SetCell(kitchen, FDNavigatorModel.kSummary, "Anna offers coffee."));
        Assert.True(model.SetCell(kitchen, FDNavigatorModel.kColor, "#FF0000"));
        Assert.True(model.SetCell(kitchen, FDNavigatorModel.kDone, true));
        // Summary, colour and done cells take values. The heading comes from the script, so
        // writing it is refused.
        Assert.False(model.SetCell(kitchen, FDNavigatorModel.kHeading, "EXT. SEA"));
        Assert.Equal("Anna offers coffee.", model.GetCellText(kitchen, FDNavigatorModel.kSummary));
        Assert.Equal("#FF0000", model.GetCellText(kitchen, FDNavigatorModel.kColor));
        // A true Done cell shows the word Done, and a false one shows empty text.
        Assert.Equal("Done", model.GetCellText(kitchen, FDNavigatorModel.kDone));
        model.SetCell(kitchen, FDNavigatorModel.kDone, false);
        Assert.Equal("", model.GetCellText(kitchen, FDNavigatorModel.kDone));
        Assert.Equal("{\\rtf1\\ansi a\\{b\\}\\par \\u233?}", FDNavigatorModel.ToRtf("a{b}\né"));
    }

    [Fact]
    public void NotesAreInsertedDeletedAndRowsMoved()
    {
        FDNavigatorModel model = CreateModel();
        // InsertNoteAfter returns the new note's row index. After row 0 (the kitchen) the note is
        // row 1; -1 puts a note before every scene, at row 0, pushing the others down by one.
        Assert.Equal(1, model.InsertNoteAfter(0));
        model.SetCell(model.GetRows()[1], FDNavigatorModel.kSummary, "FIRST");
        // After a note: the next note goes after it, under the same scene.
        Assert.Equal(2, model.InsertNoteAfter(1));
        Assert.Equal(0, model.InsertNoteAfter(-1));
        var rows = model.GetRows();
        Assert.Equal(new[] { NavRowKind.Note, NavRowKind.Scene, NavRowKind.Note, NavRowKind.Note, NavRowKind.Scene, NavRowKind.Scene }, rows.Select(row => row.Kind));
        Assert.Equal("FIRST", model.GetCellText(rows[2], FDNavigatorModel.kSummary));
        // DeleteNote refuses row 1, which is now the kitchen scene, and removes the note at row 3,
        // leaving five rows.
        Assert.False(model.DeleteNote(1));
        Assert.True(model.DeleteNote(3));
        Assert.Equal(5, model.GetRows().Count);

        // The kitchen scene, with its note, moves to the hall's place.
        model.SetCell(model.GetRows()[1], FDNavigatorModel.kSummary, "kitchen");
        string shown = null;
        model.Script.Changed += () => shown = model.Script.Text;
        // Moving row 1 to 4 carries the kitchen with its trailing note past the hall. The script
        // text is rewritten in the new scene order, and Changed fires after the text is set.
        Assert.True(model.MoveRow(1, 4));
        Assert.Equal(model.Script.Text, shown);
        Assert.Equal(new[] { "", "EXT. GARDEN - NIGHT", "INT. HALL - DAY", "INT. KITCHEN - DAY", "" }, Headings(model));
        Assert.Equal("kitchen", model.GetCellText(model.GetRows()[3], FDNavigatorModel.kSummary));
        Assert.StartsWith("EXT. GARDEN - NIGHT", model.Script.Text);
        // Rows do not move while a filter narrows them.
        model.FilterString = "kitchen";
        Assert.False(model.MoveRow(0, 1));
    }

    [Fact]
    public void TraitColumnsAreAddedRenamedAndDeleted()
    {
        FDNavigatorModel model = CreateModel();
        model.SelectTab(model.Tabs[1].Uid);
        // Trait columns go on the characters tab with numbered default names.
        Assert.Equal("Trait 1", model.AddTrait());
        Assert.Equal("Trait 2", model.AddTrait());
        var anna = model.GetRows()[0];
        Assert.True(model.SetCell(anna, "Trait 1", "Doctor"));
        Assert.False(model.RenameTrait("Trait 1", "Trait 2"));
        // A rename onto another trait, or onto a fixed column such as Name, fails. A valid rename
        // keeps the values already set, as Job shows.
        Assert.False(model.RenameTrait("Trait 1", "Name"));
        Assert.True(model.RenameTrait("Trait 1", "Job"));
        Assert.Equal("Doctor", model.GetCellText(anna, "Job"));
        Assert.True(model.DeleteTrait("Job"));
        Assert.False(model.DeleteTrait("Job"));
        // After the delete, the tab holds its four fixed columns followed by the remaining trait.
        Assert.Equal(new[] { "Icon", "Name", "Scenes", "Speaking", "Trait 2" }, model.CurrentTab.Columns.Select(column => column.Name));
        model.SetIncluded("BOB", false);
        // A character marked as not included shows an empty Icon cell.
        Assert.Equal("", model.GetCellText(model.GetRows()[1], FDNavigatorModel.kIcon));
    }

    [Fact]
    public void MovesStayInTheTableAndTheDirectionSitsAtOffset112()
    {
        // NextCell takes a row, a column, a direction and then the row and column counts (5 rows,
        // 4 columns). It returns the clamped target, so Up from row 0 or Right from column 3 stays
        // put.
        Assert.Equal(new[] { 0, 2 }, FDNavigatorModel.NextCell(0, 2, FDDynamicTable.Direction.Up, 5, 4));
        Assert.Equal(new[] { 4, 2 }, FDNavigatorModel.NextCell(4, 2, FDDynamicTable.Direction.Down, 5, 4));
        Assert.Equal(new[] { 2, 0 }, FDNavigatorModel.NextCell(2, 0, FDDynamicTable.Direction.Left, 5, 4));
        Assert.Equal(new[] { 2, 3 }, FDNavigatorModel.NextCell(2, 3, FDDynamicTable.Direction.Right, 5, 4));
        Assert.Equal(new[] { 3, 3 }, FDNavigatorModel.NextCell(2, 3, FDDynamicTable.Direction.Down, 5, 4));
        // A move already made past an edge is brought back inside.
        Assert.Equal(new[] { 0, 3 }, FDNavigatorModel.NextCell(-1, 4, FDDynamicTable.Direction.Stay, 5, 4));
        Assert.Equal(new[] { 4, 0 }, FDNavigatorModel.NextCell(5, -1, FDDynamicTable.Direction.Stay, 5, 4));
        // A move passes over hidden columns in its direction, and stays at the last shown one.
        var shown = new[] { false, true, false, true, false };
        // From column 2, Right skips to the next shown column, 3, and Left to 1. Rightward from 4
        // and leftward from 0 find none further, so they fall back to 3 and 1.
        Assert.Equal(3, FDNavigatorModel.ShownColumn(2, FDDynamicTable.Direction.Right, shown));
        Assert.Equal(1, FDNavigatorModel.ShownColumn(2, FDDynamicTable.Direction.Left, shown));
        Assert.Equal(3, FDNavigatorModel.ShownColumn(4, FDDynamicTable.Direction.Right, shown));
        Assert.Equal(1, FDNavigatorModel.ShownColumn(0, FDDynamicTable.Direction.Left, shown));

        // The field must sit at byte 112, because the lines below write and read it through raw
        // pointers. Adding or reordering fields ahead of it would fail here.
        Assert.Equal(112, (int)Marshal.OffsetOf<FDDynamicTable>(nameof(FDDynamicTable.mNextPageRecommendation)));
        var table = new FDDynamicTable();
        belleria.win.navigatorWindow.Module1.SetNextPageRecommendation(&table, FDDynamicTable.Direction.Right);
        Assert.Equal(FDDynamicTable.Direction.Right, *(FDDynamicTable.Direction*)((byte*)&table + 112));
    }
}
