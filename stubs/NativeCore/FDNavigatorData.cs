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

/// <summary>
/// A tag category and the tags defined in it.
/// </summary>
public class FDTagCategory
{
    public string Name;
    public List<string> Tags = new List<string>();
}

/// <summary>
/// A tag given to a scene.
/// </summary>
public class FDSceneTag
{
    public int Scene;
    public string Category;
    public string Tag;
}

public class FDNavigatorData
{
    public Dictionary<int, List<string>> AddedCast = new Dictionary<int, List<string>>();
    public Dictionary<int, HashSet<string>> RemovedCast = new Dictionary<int, HashSet<string>>();
    public List<FDTagCategory> TagCategories = new List<FDTagCategory>();
    public List<FDSceneTag> SceneTags = new List<FDSceneTag>();
    public bool TagsMode;
    public int SceneChartMinCharacters = 2;
    public string SceneChartAttribute1 = "";
    public string SceneChartAttribute2 = "";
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
        AddedCast = AddedCast.ToDictionary(pair => Map(pair.Key), pair => pair.Value);
        RemovedCast = RemovedCast.ToDictionary(pair => Map(pair.Key), pair => pair.Value);
        foreach (FDSceneTag tag in SceneTags)
        {
            tag.Scene = Map(tag.Scene);
        }
        foreach (FDScriptNote note in Notes.Where(note => note.AfterScene >= 0))
        {
            note.AfterScene = Map(note.AfterScene);
        }
    }
}
