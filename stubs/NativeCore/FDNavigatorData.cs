// Stand-in for the program's native editor engine (the C++ core, not in this tree): what the
// navigator keeps of a script beyond its text (scene summaries, colours and done marks, script
// notes, character traits), kept in memory for the run. See README.md, "Stand-ins".
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A script note: text that stands after a scene (-1: before the first).
/// </summary>
public class FDScriptNote
{
    public int AfterScene;
    public string Text = "";
}

public class FDNavigatorData
{
    public Dictionary<int, string> SceneSummaries = new Dictionary<int, string>();
    public Dictionary<int, string> SceneColors = new Dictionary<int, string>();
    public HashSet<int> DoneScenes = new HashSet<int>();
    public List<FDScriptNote> Notes = new List<FDScriptNote>();
    public List<string> TraitNames = new List<string>();
    public Dictionary<string, Dictionary<string, string>> CharacterTraits = new Dictionary<string, Dictionary<string, string>>();
    public HashSet<string> ExcludedCharacters = new HashSet<string>();

    public string GetTrait(string character, string trait)
    {
        return CharacterTraits.TryGetValue(character, out var traits) && traits.TryGetValue(trait, out string value) ? value : "";
    }

    public void SetTrait(string character, string trait, string value)
    {
        if (!CharacterTraits.TryGetValue(character, out var traits))
        {
            traits = new Dictionary<string, string>();
            CharacterTraits[character] = traits;
        }
        traits[trait] = value ?? "";
    }

    /// <summary>
    /// The scene data follows a scene moved from one place to another.
    /// </summary>
    public void MoveScene(int from, int to)
    {
        int Map(int index)
        {
            if (index == from)
                return to;
            if (from < to && index > from && index <= to)
                return index - 1;
            if (to < from && index >= to && index < from)
                return index + 1;
            return index;
        }
        SceneSummaries = SceneSummaries.ToDictionary(pair => Map(pair.Key), pair => pair.Value);
        SceneColors = SceneColors.ToDictionary(pair => Map(pair.Key), pair => pair.Value);
        DoneScenes = new HashSet<int>(DoneScenes.Select(Map));
        foreach (FDScriptNote note in Notes.Where(note => note.AfterScene >= 0))
        {
            note.AfterScene = Map(note.AfterScene);
        }
    }
}
