// Stand-in for the program's native editor engine (the C++ core, not in this tree): the open
// script, kept as plain text, one paragraph a line. See README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// One scene of the script: from its heading up to the next heading.
/// </summary>
public class FDScene
{
    public int Number;
    public string Heading;
    public string Text;
    public int Page;
    /// <summary>
    /// Lines from the heading up to the next heading.
    /// </summary>
    public int Length;
    public List<string> Characters = new List<string>();
    public List<string> SpeakingCharacters = new List<string>();
    /// <summary>
    /// The heading's line and the number of lines up to the next heading.
    /// </summary>
    public int StartLine;
}

public enum FDParagraphType
{
    Action,
    SceneHeading,
    Character,
    Dialogue
}

/// <summary>
/// The open script. Scenes, characters and counts are computed from the text each time it is set.
/// </summary>
public class FDScript
{
    public const int kLinesPerPage = 55;

    private static readonly string[] kHeadingPrefixes = { "INT./EXT.", "INT.", "EXT." };

    private string mText = "";

    public string FilePath;
    /// <summary>
    /// The script's revision sets, kept for the run.
    /// </summary>
    public FDRevisionMgr Revisions = FDRevisionMgr.CreateDefault();
    /// <summary>
    /// The voices of the script's characters, kept for the run.
    /// </summary>
    public FDVoicePrefs Voices = FDVoicePrefs.CreateDefault();
    /// <summary>
    /// The script's beat boards, kept for the run.
    /// </summary>
    public FDBeatBoards Boards = new FDBeatBoards();
    /// <summary>
    /// What the navigator keeps of the script beyond its text, kept for the run.
    /// </summary>
    public FDNavigatorData NavigatorData = new FDNavigatorData();
    public List<FDScene> Scenes { get; private set; } = new List<FDScene>();
    public List<string> Characters { get; private set; } = new List<string>();
    public List<FDParagraphType> ParagraphTypes { get; private set; } = new List<FDParagraphType>();
    public int WordCount { get; private set; }
    public int PageCount { get; private set; }

    /// <summary>
    /// Raised after the text changed and everything computed from it was updated.
    /// </summary>
    public event Action Changed;

    public string Text
    {
        get { return mText; }
        set
        {
            mText = value ?? "";
            Parse();
            Changed?.Invoke();
        }
    }

    public static FDScript Open(string path)
    {
        return new FDScript { FilePath = path, Text = File.ReadAllText(path) };
    }

    public void Save()
    {
        File.WriteAllText(FilePath, mText);
    }

    /// <summary>
    /// Moves a scene, with its lines, to another scene's place; the text before the first scene
    /// stays first.
    /// </summary>
    public void MoveScene(int from, int to)
    {
        if (from == to || from < 0 || to < 0 || from >= Scenes.Count || to >= Scenes.Count)
            return;
        string[] lines = mText.Replace("\r\n", "\n").Split('\n');
        var blocks = Scenes.Select(scene => lines.Skip(scene.StartLine).Take(scene.Length).ToList()).ToList();
        var prefix = lines.Take(Scenes[0].StartLine).ToList();
        var block = blocks[from];
        blocks.RemoveAt(from);
        blocks.Insert(to, block);
        Text = string.Join("\n", prefix.Concat(blocks.SelectMany(each => each)));
        NavigatorData.MoveScene(from, to);
    }

    /// <summary>
    /// How many lines of dialogue each character speaks.
    /// </summary>
    public Dictionary<string, int> GetDialogueLineCounts()
    {
        string[] lines = mText.Replace("\r\n", "\n").Split('\n');
        var counts = new Dictionary<string, int>();
        string speaker = null;
        for (int i = 0; i < lines.Length && i < ParagraphTypes.Count; i++)
        {
            if (ParagraphTypes[i] == FDParagraphType.Character)
                speaker = CharacterName(lines[i]);
            else if (ParagraphTypes[i] == FDParagraphType.Dialogue && speaker != null)
                counts[speaker] = (counts.TryGetValue(speaker, out int count) ? count : 0) + 1;
        }
        return counts;
    }

    /// <summary>
    /// The first line a character speaks, or null.
    /// </summary>
    public string GetDialogue(string character)
    {
        string[] lines = mText.Replace("\r\n", "\n").Split('\n');
        for (int i = 0; i + 1 < lines.Length && i + 1 < ParagraphTypes.Count; i++)
        {
            if (ParagraphTypes[i] == FDParagraphType.Character && CharacterName(lines[i]) == character && ParagraphTypes[i + 1] == FDParagraphType.Dialogue)
                return lines[i + 1].Trim();
        }
        return null;
    }

    public static bool IsSceneHeading(string line)
    {
        string trimmed = line.Trim();
        return kHeadingPrefixes.Any(prefix => trimmed.StartsWith(prefix, StringComparison.Ordinal));
    }

    /// <summary>
    /// A line with letters, all of them capitals. A cue's extension, as in "ANNA (V.O.)", is not
    /// part of the name.
    /// </summary>
    public static bool IsAllCapitals(string line)
    {
        return line.Any(char.IsLetter) && !line.Any(char.IsLower);
    }

    public static string CharacterName(string cue)
    {
        int extension = cue.IndexOf('(');
        return (extension >= 0 ? cue.Substring(0, extension) : cue).Trim();
    }

    private void Parse()
    {
        string[] lines = mText.Replace("\r\n", "\n").Split('\n');
        var types = new List<FDParagraphType>();
        var scenes = new List<FDScene>();
        var characters = new List<string>();
        FDScene scene = null;
        var sceneLines = new List<string>();
        bool inDialogue = false;

        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i];
            FDParagraphType type;
            if (line.Trim().Length == 0)
            {
                inDialogue = false;
                type = FDParagraphType.Action;
            }
            else if (IsSceneHeading(line))
            {
                inDialogue = false;
                type = FDParagraphType.SceneHeading;
            }
            else if (inDialogue)
            {
                type = FDParagraphType.Dialogue;
            }
            else if (IsAllCapitals(line) && i + 1 < lines.Length && lines[i + 1].Trim().Length > 0)
            {
                inDialogue = true;
                type = FDParagraphType.Character;
            }
            else
            {
                type = FDParagraphType.Action;
            }
            types.Add(type);

            if (type == FDParagraphType.SceneHeading)
            {
                FinishScene(scene, sceneLines);
                scene = new FDScene { Number = scenes.Count + 1, Heading = line.Trim(), Page = i / kLinesPerPage + 1, StartLine = i };
                scenes.Add(scene);
                sceneLines.Clear();
                continue;
            }
            if (type == FDParagraphType.Character)
            {
                string name = CharacterName(line);
                if (!characters.Contains(name))
                    characters.Add(name);
                if (scene != null && !scene.SpeakingCharacters.Contains(name))
                    scene.SpeakingCharacters.Add(name);
            }
            if (scene != null)
                sceneLines.Add(line);
        }
        FinishScene(scene, sceneLines);

        // A character counts in a scene where it speaks or where the scene's text names it.
        foreach (FDScene each in scenes)
        {
            each.Characters = characters.Where(name => each.SpeakingCharacters.Contains(name)
                || each.Text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        ParagraphTypes = types;
        Scenes = scenes;
        Characters = characters;
        WordCount = CountWords(mText);
        PageCount = mText.Length == 0 ? 0 : (lines.Length + kLinesPerPage - 1) / kLinesPerPage;
    }

    private static void FinishScene(FDScene scene, List<string> sceneLines)
    {
        if (scene == null)
            return;
        scene.Text = string.Join("\n", sceneLines).Trim('\n');
        scene.Length = sceneLines.Count + 1;
    }

    public static int CountWords(string text)
    {
        return text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
    }
}
