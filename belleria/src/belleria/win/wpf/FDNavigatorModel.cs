using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DataType = FDTableTypes.Column.DataType;

namespace belleria.win.wpf
{
    public enum NavTabKind
    {
        Script,
        Characters
    }

    public enum NavRowKind
    {
        Scene,
        Note,
        Character
    }

    /// <summary>
    /// A column of a navigator tab's table.
    /// </summary>
    public class NavColumn
    {
        public string Name;
        public int Width;
        public bool Visible = true;
        public DataType Type;
        public bool IsTrait;
    }

    /// <summary>
    /// A navigator tab: its identifier, title and glyph, what it lists, its columns in display
    /// order and its sort.
    /// </summary>
    public class NavTab
    {
        public string Uid = Guid.NewGuid().ToString("N");
        public string Title;
        public string Glyph;
        public NavTabKind Kind;
        public List<NavColumn> Columns = new List<NavColumn>();
        public string SortColumn;
        public bool SortAscending = true;
    }

    /// <summary>
    /// A row: a scene, a script note (its index in the notes) or a character.
    /// </summary>
    public class NavRow
    {
        public NavRowKind Kind;
        public int Index;
        public string Character;
    }

    /// <summary>
    /// The navigator over the open script: tabs of tables of its scenes (with script notes) or its
    /// characters, their columns, search, filter and sort, and the edits that write back.
    /// </summary>
    public class FDNavigatorModel
    {
        public static readonly (string title, NavTabKind kind, string glyph)[] kTabKinds =
        {
            ("Scenes", NavTabKind.Script, "S"),
            ("Characters", NavTabKind.Characters, "C"),
        };

        public const string kScene = "Scene";
        public const string kHeading = "Heading";
        public const string kPage = "Page";
        public const string kLength = "Length";
        public const string kCharacters = "Characters";
        public const string kSummary = "Summary";
        public const string kColor = "Color";
        public const string kDone = "Done";
        public const string kIcon = "Icon";
        public const string kName = "Name";
        public const string kSpeaking = "Speaking";
        public const string kScenes = "Scenes";

        public FDScript Script;
        public List<NavTab> Tabs = new List<NavTab>();
        public int CurrentTabIndex;
        public string SearchString = "";
        public string FilterString = "";

        private FDNavigatorData Data => Script.NavigatorData;

        public FDNavigatorModel(FDScript script)
        {
            Script = script;
            AddTab(NavTabKind.Script);
            AddTab(NavTabKind.Characters);
        }

        public NavTab CurrentTab => Tabs[CurrentTabIndex];

        public NavTab AddTab(NavTabKind kind)
        {
            var type = kTabKinds.First(each => each.kind == kind);
            int count = Tabs.Count(tab => tab.Kind == kind);
            var tab = new NavTab { Title = count == 0 ? type.title : type.title + " " + (count + 1), Glyph = type.glyph, Kind = kind };
            if (kind == NavTabKind.Script)
            {
                tab.Columns.Add(new NavColumn { Name = kScene, Width = 50, Type = DataType.kStatic });
                tab.Columns.Add(new NavColumn { Name = kHeading, Width = 240, Type = DataType.kStatic });
                tab.Columns.Add(new NavColumn { Name = kPage, Width = 50, Type = DataType.kStatic });
                tab.Columns.Add(new NavColumn { Name = kLength, Width = 60, Type = DataType.kStatic });
                tab.Columns.Add(new NavColumn { Name = kCharacters, Width = 200, Type = DataType.kStatic });
                tab.Columns.Add(new NavColumn { Name = kSummary, Width = 240, Type = DataType.kMultiLineText });
                tab.Columns.Add(new NavColumn { Name = kColor, Width = 60, Type = DataType.kColor });
                tab.Columns.Add(new NavColumn { Name = kDone, Width = 50, Type = DataType.kCheckbox });
            }
            else
            {
                tab.Columns.Add(new NavColumn { Name = kIcon, Width = 40, Type = DataType.kImage });
                tab.Columns.Add(new NavColumn { Name = kName, Width = 160, Type = DataType.kStatic });
                tab.Columns.Add(new NavColumn { Name = kScenes, Width = 60, Type = DataType.kStatic });
                tab.Columns.Add(new NavColumn { Name = kSpeaking, Width = 70, Type = DataType.kStatic });
                foreach (string trait in Data.TraitNames)
                {
                    tab.Columns.Add(new NavColumn { Name = trait, Width = 100, Type = DataType.kText, IsTrait = true });
                }
            }
            Tabs.Add(tab);
            return tab;
        }

        public NavTab FindTab(string uid) => Tabs.FirstOrDefault(tab => tab.Uid == uid);

        public bool SelectTab(string uid)
        {
            int index = Tabs.FindIndex(tab => tab.Uid == uid);
            if (index < 0)
                return false;
            CurrentTabIndex = index;
            return true;
        }

        /// <summary>
        /// A tab takes a new title; an empty one is refused.
        /// </summary>
        public bool RenameTab(string uid, string title)
        {
            NavTab tab = FindTab(uid);
            if (tab == null || string.IsNullOrWhiteSpace(title))
                return false;
            tab.Title = title.Trim();
            return true;
        }

        /// <summary>
        /// Deletes a tab; the last tab stays. The shown tab stays shown, or the one before it when
        /// it was deleted.
        /// </summary>
        public bool DeleteTab(string uid)
        {
            int index = Tabs.FindIndex(tab => tab.Uid == uid);
            if (index < 0 || Tabs.Count <= 1)
                return false;
            Tabs.RemoveAt(index);
            if (CurrentTabIndex > index || CurrentTabIndex >= Tabs.Count)
                CurrentTabIndex = Math.Max(0, CurrentTabIndex - 1);
            return true;
        }

        public NavColumn FindColumn(string name) => CurrentTab.Columns.FirstOrDefault(column => column.Name == name);

        public bool SetColumnVisible(string name, bool visible)
        {
            NavColumn column = FindColumn(name);
            if (column == null)
                return false;
            column.Visible = visible;
            return true;
        }

        /// <summary>
        /// The columns take the order of the names given; columns not named keep their place after
        /// them.
        /// </summary>
        public void SetColumnOrder(IList<string> names)
        {
            var columns = CurrentTab.Columns;
            var ordered = names.Select(name => columns.FirstOrDefault(column => column.Name == name)).Where(column => column != null).ToList();
            ordered.AddRange(columns.Where(column => !ordered.Contains(column)));
            CurrentTab.Columns = ordered;
        }

        /// <summary>
        /// Sorts by a column, ascending; the same column again sorts the other way.
        /// </summary>
        public void SetSort(string name)
        {
            NavTab tab = CurrentTab;
            tab.SortAscending = tab.SortColumn != name || !tab.SortAscending;
            tab.SortColumn = name;
        }

        // ---- rows

        /// <summary>
        /// The shown tab's rows, searched, filtered and sorted. A sort orders the scenes; a note
        /// stays after its scene.
        /// </summary>
        public List<NavRow> GetRows()
        {
            NavTab tab = CurrentTab;
            List<NavRow> rows;
            if (tab.Kind == NavTabKind.Characters)
            {
                rows = Script.Characters.Select(name => new NavRow { Kind = NavRowKind.Character, Character = name }).ToList();
                rows = Sort(rows);
            }
            else
            {
                var scenes = Sort(Enumerable.Range(0, Script.Scenes.Count).Select(i => new NavRow { Kind = NavRowKind.Scene, Index = i }).ToList());
                rows = new List<NavRow>();
                rows.AddRange(NotesAfter(-1));
                foreach (NavRow scene in scenes)
                {
                    rows.Add(scene);
                    rows.AddRange(NotesAfter(scene.Index));
                }
            }
            return rows.Where(row => Matches(row, SearchString) && Matches(row, FilterString)).ToList();
        }

        private IEnumerable<NavRow> NotesAfter(int scene)
        {
            return Enumerable.Range(0, Data.Notes.Count).Where(i => Data.Notes[i].AfterScene == scene).Select(i => new NavRow { Kind = NavRowKind.Note, Index = i });
        }

        private List<NavRow> Sort(List<NavRow> rows)
        {
            NavTab tab = CurrentTab;
            if (tab.SortColumn == null)
                return rows;
            IComparer<string> comparer = Comparer<string>.Create(CompareCells);
            return (tab.SortAscending ? rows.OrderBy(row => GetCellText(row, tab.SortColumn), comparer)
                : rows.OrderByDescending(row => GetCellText(row, tab.SortColumn), comparer)).ToList();
        }

        /// <summary>
        /// Numbers compare as numbers, anything else as text without case.
        /// </summary>
        public static int CompareCells(string left, string right)
        {
            if (double.TryParse(left, NumberStyles.Float, CultureInfo.InvariantCulture, out double a) && double.TryParse(right, NumberStyles.Float, CultureInfo.InvariantCulture, out double b))
                return a.CompareTo(b);
            return string.Compare(left, right, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A row matches a text that one of its shown cells contains, without case; an empty text
        /// matches every row.
        /// </summary>
        private bool Matches(NavRow row, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return true;
            return CurrentTab.Columns.Where(column => column.Visible)
                .Any(column => GetCellText(row, column.Name).IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// A cell as plain text.
        /// </summary>
        public string GetCellText(NavRow row, string column)
        {
            switch (row.Kind)
            {
                case NavRowKind.Note:
                    return column == kSummary ? Data.Notes[row.Index].Text : "";
                case NavRowKind.Character:
                    return GetCharacterCell(row.Character, column);
                default:
                    return GetSceneCell(row.Index, column);
            }
        }

        private string GetSceneCell(int index, string column)
        {
            FDScene scene = Script.Scenes[index];
            switch (column)
            {
                case kScene: return scene.Number.ToString(CultureInfo.InvariantCulture);
                case kHeading: return scene.Heading;
                case kPage: return scene.Page.ToString(CultureInfo.InvariantCulture);
                case kLength: return FormatEighths(scene.Length);
                case kCharacters: return string.Join(", ", scene.Characters);
                case kSummary: return Data.SceneSummaries.TryGetValue(index, out string summary) ? summary : "";
                case kColor: return Data.SceneColors.TryGetValue(index, out string color) ? color : "";
                case kDone: return Data.DoneScenes.Contains(index) ? "Done" : "";
                default: return "";
            }
        }

        private string GetCharacterCell(string character, string column)
        {
            switch (column)
            {
                case kName: return character;
                case kScenes: return Script.Scenes.Count(scene => scene.Characters.Contains(character)).ToString(CultureInfo.InvariantCulture);
                case kSpeaking: return Script.Scenes.Count(scene => scene.SpeakingCharacters.Contains(character)).ToString(CultureInfo.InvariantCulture);
                case kIcon: return Data.ExcludedCharacters.Contains(character) ? "" : "Included";
                default: return Data.GetTrait(character, column);
            }
        }

        /// <summary>
        /// A length in lines as pages and eighths of a page: 55 lines a page, so 62 lines is
        /// "1 1/8".
        /// </summary>
        public static string FormatEighths(int lines)
        {
            int eighths = Math.Max(1, (int)Math.Round(lines * 8.0 / FDScript.kLinesPerPage));
            int pages = eighths / 8;
            int rest = eighths % 8;
            return pages == 0 ? rest + "/8" : rest == 0 ? pages.ToString(CultureInfo.InvariantCulture) : pages + " " + rest + "/8";
        }

        /// <summary>
        /// Writes an edited cell: a scene's summary, colour or done mark, a note's text, a
        /// character's trait. Other cells are read-only.
        /// </summary>
        public bool SetCell(NavRow row, string column, object value)
        {
            NavColumn definition = FindColumn(column);
            if (definition == null)
                return false;
            switch (row.Kind)
            {
                case NavRowKind.Note when column == kSummary:
                    Data.Notes[row.Index].Text = value as string ?? "";
                    return true;
                case NavRowKind.Scene when column == kSummary:
                    Data.SceneSummaries[row.Index] = value as string ?? "";
                    return true;
                case NavRowKind.Scene when column == kColor:
                    Data.SceneColors[row.Index] = value as string ?? "";
                    return true;
                case NavRowKind.Scene when column == kDone:
                    if (value is bool done && done)
                        Data.DoneScenes.Add(row.Index);
                    else
                        Data.DoneScenes.Remove(row.Index);
                    return true;
                case NavRowKind.Character when definition.IsTrait:
                    Data.SetTrait(row.Character, column, value as string);
                    return true;
                default:
                    return false;
            }
        }

        public bool IsIncluded(string character) => !Data.ExcludedCharacters.Contains(character);

        /// <summary>
        /// A character left out of the script's character counts and charts, or taken back in.
        /// </summary>
        public void SetIncluded(string character, bool included)
        {
            if (included)
                Data.ExcludedCharacters.Remove(character);
            else
                Data.ExcludedCharacters.Add(character);
        }

        // ---- script notes

        /// <summary>
        /// A new note after the row at the index in the shown rows (at the start with none); the
        /// new note's index in the shown rows, or -1 outside a scenes tab.
        /// </summary>
        public int InsertNoteAfter(int rowIndex)
        {
            if (CurrentTab.Kind != NavTabKind.Script)
                return -1;
            List<NavRow> rows = GetRows();
            var note = new FDScriptNote { AfterScene = -1 };
            int position = 0;
            if (rowIndex >= 0 && rowIndex < rows.Count)
            {
                NavRow row = rows[rowIndex];
                if (row.Kind == NavRowKind.Scene)
                {
                    note.AfterScene = row.Index;
                    position = Data.Notes.FindIndex(each => each.AfterScene == row.Index);
                    if (position < 0)
                        position = Data.Notes.Count;
                }
                else
                {
                    note.AfterScene = Data.Notes[row.Index].AfterScene;
                    position = row.Index + 1;
                }
            }
            Data.Notes.Insert(position, note);
            return GetRows().FindIndex(row => row.Kind == NavRowKind.Note && row.Index == position);
        }

        public bool DeleteNote(int rowIndex)
        {
            List<NavRow> rows = GetRows();
            if (rowIndex < 0 || rowIndex >= rows.Count || rows[rowIndex].Kind != NavRowKind.Note)
                return false;
            Data.Notes.RemoveAt(rows[rowIndex].Index);
            return true;
        }

        /// <summary>
        /// Moves a row to another's place, in a scenes tab with no search, filter or sort: a scene
        /// moves with its lines in the script, a note goes after the target's scene.
        /// </summary>
        public bool MoveRow(int source, int destination)
        {
            if (CurrentTab.Kind != NavTabKind.Script || !string.IsNullOrWhiteSpace(FilterString) || !string.IsNullOrWhiteSpace(SearchString) || CurrentTab.SortColumn != null)
                return false;
            List<NavRow> rows = GetRows();
            if (source < 0 || destination < 0 || source >= rows.Count || destination >= rows.Count || source == destination)
                return false;
            NavRow from = rows[source];
            NavRow to = rows[destination];
            int targetScene = to.Kind == NavRowKind.Scene ? to.Index : Data.Notes[to.Index].AfterScene;
            if (from.Kind == NavRowKind.Note)
            {
                Data.Notes[from.Index].AfterScene = targetScene;
                return true;
            }
            if (targetScene < 0)
                targetScene = 0;
            Script.MoveScene(from.Index, targetScene);
            return true;
        }

        // ---- trait columns

        public bool HasColumnNamed(string name) => Tabs.Any(tab => tab.Columns.Any(column => string.Equals(column.Name, name, StringComparison.OrdinalIgnoreCase)));

        /// <summary>
        /// A new trait, with the next free name "Trait N", as a column of every characters tab.
        /// </summary>
        public string AddTrait()
        {
            int number = Data.TraitNames.Count + 1;
            while (HasColumnNamed("Trait " + number))
                number++;
            string name = "Trait " + number;
            Data.TraitNames.Add(name);
            foreach (NavTab tab in Tabs.Where(tab => tab.Kind == NavTabKind.Characters))
            {
                tab.Columns.Add(new NavColumn { Name = name, Width = 100, Type = DataType.kText, IsTrait = true });
            }
            return name;
        }

        /// <summary>
        /// Renames a trait and its values; a name empty or taken by another column is refused.
        /// </summary>
        public bool RenameTrait(string name, string newName)
        {
            newName = newName?.Trim();
            if (!Data.TraitNames.Contains(name) || string.IsNullOrEmpty(newName) || (newName != name && HasColumnNamed(newName)))
                return false;
            Data.TraitNames[Data.TraitNames.IndexOf(name)] = newName;
            foreach (var traits in Data.CharacterTraits.Values.Where(traits => traits.ContainsKey(name)))
            {
                traits[newName] = traits[name];
                traits.Remove(name);
            }
            foreach (NavColumn column in Tabs.SelectMany(tab => tab.Columns).Where(column => column.IsTrait && column.Name == name))
            {
                column.Name = newName;
            }
            if (CurrentTab.SortColumn == name)
                CurrentTab.SortColumn = newName;
            return true;
        }

        public bool DeleteTrait(string name)
        {
            if (!Data.TraitNames.Remove(name))
                return false;
            foreach (var traits in Data.CharacterTraits.Values)
            {
                traits.Remove(name);
            }
            foreach (NavTab tab in Tabs)
            {
                tab.Columns.RemoveAll(column => column.IsTrait && column.Name == name);
                if (tab.SortColumn == name)
                    tab.SortColumn = null;
            }
            return true;
        }

        /// <summary>
        /// Plain text as the rich text the text cells hold: backslashes and braces escaped, lines
        /// as paragraphs, characters past ASCII as Unicode escapes.
        /// </summary>
        public static string ToRtf(string text)
        {
            var rtf = new System.Text.StringBuilder("{\\rtf1\\ansi ");
            foreach (char character in (text ?? "").Replace("\r\n", "\n"))
            {
                if (character == '\\' || character == '{' || character == '}')
                    rtf.Append('\\').Append(character);
                else if (character == '\n')
                    rtf.Append("\\par ");
                else if (character > 127)
                    rtf.Append("\\u").Append((int)(short)character).Append('?');
                else
                    rtf.Append(character);
            }
            return rtf.Append('}').ToString();
        }

        /// <summary>
        /// The shown tab as tab-separated lines: the shown columns (not the icons) in order, then
        /// the rows as shown.
        /// </summary>
        public IEnumerable<string> ExportLines()
        {
            var columns = CurrentTab.Columns.Where(column => column.Visible && column.Type != DataType.kImage).ToList();
            yield return string.Join("\t", columns.Select(column => column.Name));
            foreach (NavRow row in GetRows())
            {
                yield return string.Join("\t", columns.Select(column => GetCellText(row, column.Name).Replace('\t', ' ').Replace('\n', ' ')));
            }
        }

        // ---- moving between cells

        /// <summary>
        /// The cell a move leads to from a row and display column, kept within the table.
        /// </summary>
        public static int[] NextCell(int row, int column, FDDynamicTable.Direction direction, int rowCount, int columnCount)
        {
            switch (direction)
            {
                case FDDynamicTable.Direction.Up: row--; break;
                case FDDynamicTable.Direction.Down: row++; break;
                case FDDynamicTable.Direction.Left: column--; break;
                case FDDynamicTable.Direction.Right: column++; break;
            }
            return new[] { Math.Max(0, Math.Min(rowCount - 1, row)), Math.Max(0, Math.Min(columnCount - 1, column)) };
        }

        /// <summary>
        /// The shown display column a move lands on: it passes over hidden columns in the move's
        /// direction (Left goes back, any other forward) and, with none shown there, stays at the
        /// last shown one before them.
        /// </summary>
        public static int ShownColumn(int column, FDDynamicTable.Direction direction, IList<bool> shown)
        {
            int step = direction == FDDynamicTable.Direction.Left ? -1 : 1;
            for (int next = column; next >= 0 && next < shown.Count; next += step)
                if (shown[next]) return next;
            for (int next = column - step; next >= 0 && next < shown.Count; next -= step)
                if (shown[next]) return next;
            return column;
        }
    }
}
