using System;
using System.Collections.Generic;
using System.Linq;

namespace belleria.win.wpf
{
    /// <summary>
    /// A slice of an inclusivity pie chart: what it counts, how much, and its colour.
    /// </summary>
    public class FWPFPieChartSlice
    {
        public string Label;
        public double Value;
        public string Color;
    }

    /// <summary>
    /// The navigator panes' rules over the script: a scene's cast, the tags, and the inclusivity
    /// charts of the characters by their traits.
    /// </summary>
    public static class FDNavigatorPanes
    {
        public const string kUnspecified = "Unspecified";
        private static readonly string[] kPalette = { "#4E79A7", "#F28E2B", "#E15759", "#76B7B2", "#59A14F", "#EDC948", "#B07AA1", "#FF9DA7", "#9C755F", "#BAB0AC" };

        // ---- cast list

        public static List<string> GetSpeakingCast(FDScript script, int scene) => script.Scenes[scene].SpeakingCharacters.ToList();

        /// <summary>
        /// The scene's characters who do not speak, less those removed, with those added.
        /// </summary>
        public static List<string> GetNonSpeakingCast(FDScript script, int scene)
        {
            FDNavigatorData data = script.NavigatorData;
            FDScene each = script.Scenes[scene];
            var removed = data.RemovedCast.TryGetValue(scene, out var set) ? set : new HashSet<string>();
            var cast = each.Characters.Where(name => !each.SpeakingCharacters.Contains(name) && !removed.Contains(name)).ToList();
            if (data.AddedCast.TryGetValue(scene, out var added))
                cast.AddRange(added.Where(name => !cast.Contains(name) && !each.SpeakingCharacters.Contains(name)));
            return cast;
        }

        /// <summary>
        /// Adds a name to the scene's non-speaking cast; an empty name or one in the cast already
        /// is refused.
        /// </summary>
        public static bool AddCastMember(FDScript script, int scene, string name)
        {
            name = name?.Trim().ToUpperInvariant();
            if (string.IsNullOrEmpty(name) || GetSpeakingCast(script, scene).Contains(name) || GetNonSpeakingCast(script, scene).Contains(name))
                return false;
            FDNavigatorData data = script.NavigatorData;
            if (data.RemovedCast.TryGetValue(scene, out var removed) && removed.Remove(name))
                return true;
            if (!data.AddedCast.TryGetValue(scene, out var added))
                data.AddedCast[scene] = added = new List<string>();
            added.Add(name);
            return true;
        }

        public static bool RemoveCastMember(FDScript script, int scene, string name)
        {
            if (!GetNonSpeakingCast(script, scene).Contains(name))
                return false;
            FDNavigatorData data = script.NavigatorData;
            if (data.AddedCast.TryGetValue(scene, out var added) && added.Remove(name))
                return true;
            if (!data.RemovedCast.TryGetValue(scene, out var removed))
                data.RemovedCast[scene] = removed = new HashSet<string>();
            removed.Add(name);
            return true;
        }

        public static bool RenameCastMember(FDScript script, int scene, string name, string newName)
        {
            if (!GetNonSpeakingCast(script, scene).Contains(name) || string.IsNullOrWhiteSpace(newName))
                return false;
            RemoveCastMember(script, scene, name);
            if (AddCastMember(script, scene, newName))
                return true;
            AddCastMember(script, scene, name);
            return false;
        }

        // ---- tags

        public static string AddCategory(FDNavigatorData data)
        {
            int number = data.TagCategories.Count + 1;
            while (data.TagCategories.Any(category => category.Name == "Category " + number))
                number++;
            data.TagCategories.Add(new FDTagCategory { Name = "Category " + number });
            return "Category " + number;
        }

        /// <summary>
        /// Deletes a category with its tags and their scene links.
        /// </summary>
        public static bool DeleteCategory(FDNavigatorData data, int index)
        {
            if (index < 0 || index >= data.TagCategories.Count)
                return false;
            string name = data.TagCategories[index].Name;
            data.TagCategories.RemoveAt(index);
            data.SceneTags.RemoveAll(tag => tag.Category == name);
            return true;
        }

        /// <summary>
        /// Moves a category one place up or down; at the end of the list it stays. The index the
        /// category has afterwards.
        /// </summary>
        public static int MoveCategory(FDNavigatorData data, int index, bool up)
        {
            int target = up ? index - 1 : index + 1;
            if (index < 0 || index >= data.TagCategories.Count || target < 0 || target >= data.TagCategories.Count)
                return index;
            FDTagCategory category = data.TagCategories[index];
            data.TagCategories.RemoveAt(index);
            data.TagCategories.Insert(target, category);
            return target;
        }

        public static bool RenameCategory(FDNavigatorData data, int index, string name)
        {
            name = name?.Trim();
            if (index < 0 || index >= data.TagCategories.Count || string.IsNullOrEmpty(name) || data.TagCategories.Any(category => category.Name == name))
                return false;
            string old = data.TagCategories[index].Name;
            data.TagCategories[index].Name = name;
            foreach (FDSceneTag tag in data.SceneTags.Where(tag => tag.Category == old))
                tag.Category = name;
            return true;
        }

        /// <summary>
        /// A new tag "Tag N" in the category, given to the scene.
        /// </summary>
        public static string AddSceneTag(FDNavigatorData data, int scene, int categoryIndex)
        {
            if (categoryIndex < 0 || categoryIndex >= data.TagCategories.Count)
                return null;
            FDTagCategory category = data.TagCategories[categoryIndex];
            int number = category.Tags.Count + 1;
            while (category.Tags.Contains("Tag " + number))
                number++;
            category.Tags.Add("Tag " + number);
            data.SceneTags.Add(new FDSceneTag { Scene = scene, Category = category.Name, Tag = "Tag " + number });
            return "Tag " + number;
        }

        public static List<string> GetSceneTags(FDNavigatorData data, int scene, string category)
        {
            return data.SceneTags.Where(tag => tag.Scene == scene && tag.Category == category).Select(tag => tag.Tag).ToList();
        }

        /// <summary>
        /// Takes a tag off a scene; the tag stays defined.
        /// </summary>
        public static bool RemoveSceneTag(FDNavigatorData data, int scene, string category, string tag)
        {
            return data.SceneTags.RemoveAll(each => each.Scene == scene && each.Category == category && each.Tag == tag) > 0;
        }

        /// <summary>
        /// The tags defined in a category (every category with null), with how many scenes have
        /// each, as "tag (count)".
        /// </summary>
        public static List<KeyValuePair<string, string>> GetScriptTags(FDNavigatorData data, string category)
        {
            return data.TagCategories.Where(each => category == null || each.Name == category)
                .SelectMany(each => each.Tags.Select(tag => new KeyValuePair<string, string>(each.Name, tag)))
                .ToList();
        }

        public static int CountScenes(FDNavigatorData data, string category, string tag) =>
            data.SceneTags.Where(each => each.Category == category && each.Tag == tag).Select(each => each.Scene).Distinct().Count();

        /// <summary>
        /// Deletes a tag's definition and its scene links.
        /// </summary>
        public static bool DeleteTag(FDNavigatorData data, string category, string tag)
        {
            FDTagCategory definition = data.TagCategories.FirstOrDefault(each => each.Name == category);
            if (definition == null || !definition.Tags.Remove(tag))
                return false;
            data.SceneTags.RemoveAll(each => each.Category == category && each.Tag == tag);
            return true;
        }

        public static bool RenameTag(FDNavigatorData data, string category, string tag, string name)
        {
            name = name?.Trim();
            FDTagCategory definition = data.TagCategories.FirstOrDefault(each => each.Name == category);
            if (definition == null || string.IsNullOrEmpty(name) || !definition.Tags.Contains(tag) || definition.Tags.Contains(name))
                return false;
            definition.Tags[definition.Tags.IndexOf(tag)] = name;
            foreach (FDSceneTag each in data.SceneTags.Where(each => each.Category == category && each.Tag == tag))
                each.Tag = name;
            return true;
        }

        /// <summary>
        /// Categories from text, one a line: its name, and after a colon its tags separated by
        /// commas. Known categories take the new tags; the number of categories added.
        /// </summary>
        public static int ImportCategories(FDNavigatorData data, IEnumerable<string> lines)
        {
            int added = 0;
            foreach (string line in lines.Where(line => line.Trim().Length > 0))
            {
                string[] parts = line.Split(new[] { ':' }, 2);
                string name = parts[0].Trim();
                FDTagCategory category = data.TagCategories.FirstOrDefault(each => each.Name == name);
                if (category == null)
                {
                    data.TagCategories.Add(category = new FDTagCategory { Name = name });
                    added++;
                }
                if (parts.Length > 1)
                {
                    foreach (string tag in parts[1].Split(',').Select(tag => tag.Trim()).Where(tag => tag.Length > 0 && !category.Tags.Contains(tag)))
                        category.Tags.Add(tag);
                }
            }
            return added;
        }

        // ---- inclusivity

        private static IEnumerable<string> IncludedCharacters(FDScript script) =>
            script.Characters.Where(name => !script.NavigatorData.ExcludedCharacters.Contains(name));

        public static string GetTraitValue(FDScript script, string character, string trait)
        {
            string value = string.IsNullOrEmpty(trait) ? "" : script.NavigatorData.GetTrait(character, trait);
            return value.Length == 0 ? kUnspecified : value;
        }

        private static List<FWPFPieChartSlice> Slices(IEnumerable<KeyValuePair<string, double>> values)
        {
            return values.GroupBy(pair => pair.Key).Select(group => new { group.Key, Value = group.Sum(pair => pair.Value) })
                .Where(each => each.Value > 0).OrderBy(each => each.Key == kUnspecified).ThenBy(each => each.Key)
                .Select((each, i) => new FWPFPieChartSlice { Label = each.Key, Value = each.Value, Color = kPalette[i % kPalette.Length] }).ToList();
        }

        /// <summary>
        /// The included characters by their value of the trait, one each.
        /// </summary>
        public static List<FWPFPieChartSlice> GetCharacterSlices(FDScript script, string trait) =>
            Slices(IncludedCharacters(script).Select(name => new KeyValuePair<string, double>(GetTraitValue(script, name, trait), 1)));

        /// <summary>
        /// The included characters' lines of dialogue by their value of the trait.
        /// </summary>
        public static List<FWPFPieChartSlice> GetDialogueSlices(FDScript script, string trait)
        {
            Dictionary<string, int> lines = script.GetDialogueLineCounts();
            return Slices(IncludedCharacters(script).Select(name => new KeyValuePair<string, double>(GetTraitValue(script, name, trait), lines.TryGetValue(name, out int count) ? count : 0)));
        }

        /// <summary>
        /// The scenes with at least the minimum of included characters who have the first
        /// attribute of the first trait (and the second of the second, when one is set), against
        /// the other scenes.
        /// </summary>
        public static List<FWPFPieChartSlice> GetSceneSlices(FDScript script, string trait1, string trait2)
        {
            FDNavigatorData data = script.NavigatorData;
            int matching = script.Scenes.Count(scene => scene.Characters.Count(name => !data.ExcludedCharacters.Contains(name)
                && GetTraitValue(script, name, trait1) == data.SceneChartAttribute1
                && (data.SceneChartAttribute2.Length == 0 || GetTraitValue(script, name, trait2) == data.SceneChartAttribute2)) >= data.SceneChartMinCharacters);
            return Slices(new[]
            {
                new KeyValuePair<string, double>("Matching", matching),
                new KeyValuePair<string, double>("Other", script.Scenes.Count - matching),
            });
        }

        /// <summary>
        /// The values a trait takes among the included characters.
        /// </summary>
        public static List<string> GetTraitValues(FDScript script, string trait) =>
            IncludedCharacters(script).Select(name => GetTraitValue(script, name, trait)).Distinct().OrderBy(value => value == kUnspecified).ThenBy(value => value).ToList();
    }
}
