/*
 * Checks the navigator panes' static helpers. It covers which characters speak or only appear in a
 * scene and how the non-speaking cast is edited. It covers how tag categories and tags are made,
 * renamed, moved, imported and deleted while scene links follow them. It also covers how chart
 * slices count characters, dialogue and scenes by trait. The helpers act on an FDScript or
 * FDNavigatorData passed in.
 */
using System.Linq;
using belleria.win.wpf;
using Xunit;

public class NavigatorPaneTests
{
    /// <summary>
    /// Scene 0 has ANNA and BOB speaking and Carl named only in action. Scene 1 has CARL speaking.
    /// Scene 2 names Anna and Bob only in action, which is why they are non-speaking there.
    /// </summary>
    private const string kScript =
        "INT. KITCHEN - DAY\nANNA\nCoffee?\nThen toast.\n\nBOB\nYes.\n\nCarl watches.\n\n" +
        "EXT. GARDEN - NIGHT\nCARL\nStars.\n\n" +
        "INT. HALL - DAY\nAnna and Bob pass.\n";

    [Fact]
    public void CastIsSpeakingOrNotAndEdits()
    {
        var script = new FDScript { Text = kScript };
        Assert.Equal(new[] { "ANNA", "BOB" }, FDNavigatorPanes.GetSpeakingCast(script, 0));
        Assert.Equal(new[] { "CARL" }, FDNavigatorPanes.GetNonSpeakingCast(script, 0));
        Assert.Equal(new[] { "ANNA", "BOB" }, FDNavigatorPanes.GetNonSpeakingCast(script, 2));

        // Names are kept upper-case: "waiter" is renamed below as "WAITER", and "Carl" comes back
        // as "CARL". A name that already speaks in the scene, or a blank one, is refused.
        Assert.True(FDNavigatorPanes.AddCastMember(script, 0, "waiter"));
        Assert.False(FDNavigatorPanes.AddCastMember(script, 0, "ANNA"));
        Assert.False(FDNavigatorPanes.AddCastMember(script, 0, " "));
        Assert.True(FDNavigatorPanes.RenameCastMember(script, 0, "WAITER", "CHEF"));
        // CARL, found only in the action, can be removed from the non-speaking list. ANNA, who
        // speaks in scene 0, cannot.
        Assert.True(FDNavigatorPanes.RemoveCastMember(script, 0, "CARL"));
        Assert.False(FDNavigatorPanes.RemoveCastMember(script, 0, "ANNA"));
        Assert.Equal(new[] { "CHEF" }, FDNavigatorPanes.GetNonSpeakingCast(script, 0));
        // A name removed comes back when added again.
        Assert.True(FDNavigatorPanes.AddCastMember(script, 0, "Carl"));
        Assert.Equal(new[] { "CARL", "CHEF" }, FDNavigatorPanes.GetNonSpeakingCast(script, 0));
    }

    [Fact]
    public void CategoriesAndTagsKeepTheirSceneLinks()
    {
        var data = new FDNavigatorData();
        Assert.Equal("Category 1", FDNavigatorPanes.AddCategory(data));
        Assert.Equal("Category 2", FDNavigatorPanes.AddCategory(data));
        // MoveCategory returns the new index. Moving the first up or the last down leaves it where
        // it is, while moving index 0 down swaps the two.
        Assert.Equal(0, FDNavigatorPanes.MoveCategory(data, 0, true));
        Assert.Equal(1, FDNavigatorPanes.MoveCategory(data, 1, false));
        Assert.Equal(1, FDNavigatorPanes.MoveCategory(data, 0, false));
        Assert.Equal(new[] { "Category 2", "Category 1" }, data.TagCategories.Select(category => category.Name));

        // The arguments are a scene index and a category index. After the swap, index 1 is
        // Category 1, which RenameCategory then renames to Time.
        Assert.Equal("Tag 1", FDNavigatorPanes.AddSceneTag(data, 3, 1));
        Assert.Equal("Tag 2", FDNavigatorPanes.AddSceneTag(data, 3, 1));
        Assert.True(FDNavigatorPanes.RenameTag(data, "Category 1", "Tag 1", "Night"));
        // A tag cannot be renamed to a name its category already holds.
        Assert.False(FDNavigatorPanes.RenameTag(data, "Category 1", "Night", "Tag 2"));
        Assert.True(FDNavigatorPanes.RenameCategory(data, 1, "Time"));
        Assert.Equal(new[] { "Night", "Tag 2" }, FDNavigatorPanes.GetSceneTags(data, 3, "Time"));
        Assert.True(FDNavigatorPanes.RemoveSceneTag(data, 3, "Time", "Tag 2"));
        // Removing Tag 2 from scene 3 only unlinks it. The Time category still lists two tags, and
        // Tag 2 is now in no scene.
        Assert.Equal(2, FDNavigatorPanes.GetScriptTags(data, "Time").Count);
        Assert.Equal(0, FDNavigatorPanes.CountScenes(data, "Time", "Tag 2"));
        // Deleting a tag also drops every scene's link to it, which leaves SceneTags empty.
        Assert.True(FDNavigatorPanes.DeleteTag(data, "Time", "Night"));
        Assert.Empty(data.SceneTags);

        // Each line reads "Category: tag, tag". The result, 1, fits counting only new categories:
        // Mood is new, Time already exists and gains Dawn after Tag 2, and the empty line adds
        // nothing.
        Assert.Equal(1, FDNavigatorPanes.ImportCategories(data, new[] { "Mood: calm, tense", "Time: Dawn", "" }));
        Assert.Equal(new[] { "Tag 2", "Dawn" }, data.TagCategories.Single(category => category.Name == "Time").Tags);
        FDNavigatorPanes.AddSceneTag(data, 0, 2);
        // Index 2 is Mood, appended after Category 2 and Time. Deleting it also removes the link
        // scene 0 was just given.
        Assert.True(FDNavigatorPanes.DeleteCategory(data, 2));
        Assert.Empty(data.SceneTags);
    }

    [Fact]
    public void ChartSlicesCountByTwoTraits()
    {
        var script = new FDScript { Text = kScript };
        FDNavigatorData data = script.NavigatorData;
        data.TraitNames.AddRange(new[] { "Gender", "Age" });
        data.SetTrait("ANNA", "Gender", "Female");
        data.SetTrait("BOB", "Gender", "Male");
        data.SetTrait("ANNA", "Age", "Adult");
        data.SetTrait("BOB", "Age", "Adult");
        // CARL has no values.

        var characters = FDNavigatorPanes.GetCharacterSlices(script, "Gender");
        Assert.Equal(new[] { "Female", "Male", FDNavigatorPanes.kUnspecified }, characters.Select(slice => slice.Label));
        Assert.All(characters, slice => Assert.Equal(1, slice.Value));
        var dialogue = FDNavigatorPanes.GetDialogueSlices(script, "Gender");
        // Dialogue counts lines. ANNA has two (Coffee? and Then toast.), BOB one, and CARL one
        // under Unspecified.
        Assert.Equal(new double[] { 2, 1, 1 }, dialogue.Select(slice => slice.Value));
        // By Age, ANNA and BOB share one Adult slice of 2, and CARL's missing value makes a slice
        // of 1.
        Assert.Equal(new double[] { 2, 1 }, FDNavigatorPanes.GetCharacterSlices(script, "Age").Select(slice => slice.Value));

        data.SceneChartAttribute1 = "Female";
        data.SceneChartMinCharacters = 1;
        // ANNA is in scenes 0 and 2, counting her presence in scene 2's action. So two scenes
        // match Female with one such character, and the garden makes the other slice.
        Assert.Equal(new double[] { 2, 1 }, FDNavigatorPanes.GetSceneSlices(script, "Gender", "Age").Select(slice => slice.Value));
        data.SceneChartAttribute2 = "Adult";
        data.SceneChartMinCharacters = 2;
        // No scene has two adult women: every scene is "Other".
        var scenes = FDNavigatorPanes.GetSceneSlices(script, "Gender", "Age");
        Assert.Equal("Other", scenes.Single().Label);
        Assert.Equal(3, scenes.Single().Value);

        data.ExcludedCharacters.Add("CARL");
        // Excluded characters are left out of the counts, so CARL's Unspecified slice goes and two
        // slices remain.
        Assert.Equal(2, FDNavigatorPanes.GetCharacterSlices(script, "Gender").Count);
    }
}
