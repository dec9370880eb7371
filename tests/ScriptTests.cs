/*
 * Checks how FDScript reads plain text into scenes, paragraph types and characters, and how word
 * and page counts follow changes to Text. It also checks how an opened file behaves with no
 * headings or with no content. The last two tests cover how RecentFileList orders, trims, stores
 * and describes recent and last-open file paths. The recent-file tests write to the program's
 * shared settings and reset them in finally blocks so that later tests start from defaults.
 */
using System.IO;
using System.Linq;
using belleria.win.onLaunchDialog;
using Xunit;

/// <summary>
/// xUnit runs classes in the Settings collection one after another, since they all read and reset
/// the same Settings.Default.
/// </summary>
[Collection("Settings")]
public class ScriptTests
{
    private const string kScript =
        "Title page text\n" +
        "INT. KITCHEN - DAY\n" +
        "Anna makes coffee while BOB watches.\n" +
        "\n" +
        "ANNA (V.O.)\n" +
        "Good morning.\n" +
        "Is it?\n" +
        "\n" +
        "EXT. GARDEN - NIGHT\n" +
        "BOB\n" +
        "Quiet out here.\n" +
        "\n" +
        "THE END\n";

    [Fact]
    public void ScenesHeadingsCuesAndDialogue()
    {
        var script = new FDScript { Text = kScript };

        Assert.Equal(new[] { "INT. KITCHEN - DAY", "EXT. GARDEN - NIGHT" }, script.Scenes.Select(scene => scene.Heading));
        Assert.Equal(new[] { 1, 2 }, script.Scenes.Select(scene => scene.Number));
        // The cue extension is dropped, so "ANNA (V.O.)" yields the name ANNA.
        Assert.Equal(new[] { "ANNA", "BOB" }, script.Characters);
        // Anna speaks in the kitchen; Bob is only named there.
        Assert.Equal(new[] { "ANNA" }, script.Scenes[0].SpeakingCharacters);
        // Characters also takes capitalised names mentioned in action lines, which is how BOB
        // appears in Scenes[0] without speaking there.
        Assert.Equal(new[] { "ANNA", "BOB" }, script.Scenes[0].Characters);
        Assert.Equal(new[] { "BOB" }, script.Scenes[1].SpeakingCharacters);
        Assert.Equal(FDParagraphType.Dialogue, script.ParagraphTypes[6]);
        // An all-capitals line with nothing after it is action, not a cue.
        Assert.Equal(FDParagraphType.Action, script.ParagraphTypes[12]);
        // A combined INT./EXT. prefix is also read as a heading.
        Assert.Equal(FDParagraphType.SceneHeading, new FDScript { Text = "INT./EXT. CAR - DAY" }.ParagraphTypes[0]);
    }

    [Fact]
    public void CountsFollowTheText()
    {
        var script = new FDScript { Text = kScript };
        Assert.Equal(FDScript.CountWords(kScript), script.WordCount);
        Assert.Equal(1, script.PageCount);
        Assert.Equal(1, script.Scenes[1].Page);

        // Sixty one-word lines plus the heading give 61 lines. The heading lands on page 2, and
        // the word count is 60 + 4 = 64, with the heading's dash counted as a word.
        script.Text = string.Join("\n", Enumerable.Repeat("Action.", 60)) + "\nINT. HALL - DAY";
        Assert.Equal(2, script.PageCount);
        Assert.Equal(2, script.Scenes.Single().Page);
        Assert.Equal(64, script.WordCount);
    }

    [Fact]
    public void FileWithNoSceneAndEmptyFile()
    {
        string path = Path.GetTempFileName();
        // Three words on each line give the expected 6, and with no heading line no scenes are
        // found.
        File.WriteAllText(path, "Just some notes.\nNo headings here.");
        FDScript script = FDScript.Open(path);
        Assert.Empty(script.Scenes);
        Assert.Equal(6, script.WordCount);

        script.Text = "";
        // Saving blank Text and reopening the file gives zero pages and no characters.
        script.Save();
        FDScript empty = FDScript.Open(path);
        Assert.Equal(0, empty.PageCount);
        Assert.Empty(empty.Characters);
        File.Delete(path);
    }

    [Fact]
    public void RecentFilesOrderDedupAndMissingPath()
    {
        // Matching ignores case: the old "b.txt" entry is dropped, the new spelling goes to the
        // top, and the others keep their order.
        var list = RecentFileList.AddToTop(new[] { "a.txt", "b.txt", "c.txt" }, "B.TXT");
        Assert.Equal(new[] { "B.TXT", "a.txt", "c.txt" }, list);

        var full = Enumerable.Range(0, RecentFileList.kMaxRecentFiles).Select(i => i + ".txt");
        // Adding to a full list keeps it at kMaxRecentFiles entries, with the new path first.
        Assert.Equal(RecentFileList.kMaxRecentFiles, RecentFileList.AddToTop(full, "new.txt").Count);
        Assert.Equal("new.txt", RecentFileList.AddToTop(full, "new.txt")[0]);

        Assert.Equal(new[] { "a.txt", "c.txt" }, RecentFileList.Remove(new[] { "a.txt", "gone.txt", "c.txt" }, "gone.txt"));

        // The list is kept in the program's settings.
        try
        {
            RecentFileList.Save(list);
            Assert.Equal(list, RecentFileList.Load());
        }
        finally
        {
            belleria.Properties.Settings.Default.Reset();
        }
        // After Reset the stored list is gone, so Load returns nothing.
        Assert.Empty(RecentFileList.Load());

        string existing = Path.GetTempFileName();
        // Only a file that exists gets a date; the missing path gets an empty date.
        var sources = RecentFileList.ToSources(new[] { existing, "/no/such/file.txt" });
        Assert.Equal(Path.GetFileName(existing), sources[0].mFileName);
        Assert.NotEqual("", sources[0].mDate);
        Assert.Equal("", sources[1].mDate);
        File.Delete(existing);
    }

    [Fact]
    public void LastOpenFilesAreKeptAndReadBackWhileChecked()
    {
        string existing = Path.GetTempFileName();
        var settings = belleria.Properties.Settings.Default;
        try
        {
            // Last open files are saved under kLastOpenFiles, a key separate from the recent list,
            // which stays empty.
            RecentFileList.Save(new[] { existing, "/no/such/file.txt" }, RecentFileList.kLastOpenFiles);
            // Reload rereads the stored values, so the assertions below read what was saved rather
            // than what is held in memory.
            settings.Reload();
            // LoadLastOpenFiles returns nothing while LaunchWithLastOpenFiles is off, even though
            // files are stored.
            Assert.Empty(RecentFileList.LoadLastOpenFiles());
            Assert.Empty(RecentFileList.Load());

            // Checked: the files still there open, a missing one is skipped.
            settings.LaunchWithLastOpenFiles = true;
            Assert.Equal(new[] { existing }, RecentFileList.LoadLastOpenFiles());
        }
        finally
        {
            settings.Reset();
            File.Delete(existing);
        }
    }
}
