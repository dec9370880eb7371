/*
 * Checks voice assignment, starting with the controller's working FDVoicePrefs, which begins from
 * the script's characters. It covers adding, renaming and deleting actors, clamping pitch and
 * speed, and keeping or discarding edits. It also covers premium voices, which are offered only
 * under a subscription and whose recordings a poll collects. Controllers are unmanaged pointers
 * from Create that each test frees with Destroy, and the premium test restores the subscription
 * flag and recordings folder in finally.
 */
using System.IO;
using belleria.win.wpf;
using Xunit;

/// <summary>
/// The Subscription collection keeps tests that switch the shared subscription state from running
/// in parallel.
/// </summary>
[Collection("Subscription")]
public unsafe class VoiceTests
{
    private const string kScript = "INT. ROOM - DAY\nANNA\nHello.\n\nBOB\nHi.\n";

    [Fact]
    public void MappingStartsFromTheScriptsCharacters()
    {
        var script = new FDScript { Text = kScript };
        // Create builds a working copy that maps every character in the script to the "Default"
        // actor, with no changes and no premium mapping at the start.
        FWPFAssignVoicesController* controller = FWPFAssignVoicesController.Create(script);
        FDVoicePrefs prefs = FWPFAssignVoicesController.GetPrefs(controller);
        Assert.Equal(new[] { "ANNA", "BOB" }, prefs.CharacterActors.Keys);
        Assert.All(prefs.CharacterActors.Values, actor => Assert.Equal("Default", actor));
        Assert.False(FWPFAssignVoicesController.HasChanges(controller));
        Assert.False(FWPFAssignVoicesController.GetPremiumMapping(controller));
        Assert.Equal("Hello.", script.GetDialogue("ANNA"));
        FWPFAssignVoicesController.Destroy(controller);
    }

    [Fact]
    public void ActorsAreAddedDeletedAndRenamed()
    {
        var prefs = FDVoicePrefs.CreateDefault();
        prefs.CoverCharacters(new[] { "ANNA", "BOB" });
        // A default prefs holds one actor, so the first added actor is numbered 2.
        FDVoiceActor actor = prefs.AddActor();
        Assert.Equal("Actor 2", actor.Name);
        prefs.CharacterActors["ANNA"] = actor.Name;
        prefs.NarratorActor = actor.Name;

        // A name another actor has, or none, is refused.
        Assert.False(prefs.RenameActor("Actor 2", "Default"));
        Assert.False(prefs.RenameActor("Actor 2", "  "));
        Assert.True(prefs.RenameActor("Actor 2", "Deep"));
        Assert.Equal("Deep", prefs.CharacterActors["ANNA"]);

        // Deleting an actor in use gives its characters and the narrator the first actor.
        Assert.True(prefs.DeleteActor("Deep"));
        Assert.Equal("Default", prefs.CharacterActors["ANNA"]);
        Assert.Equal("Default", prefs.NarratorActor);
        // Deleting "Default" fails here. After Deep is gone, the name "Actor 2" is free and is
        // given out again.
        Assert.False(prefs.DeleteActor("Default"));
        Assert.Equal("Actor 2", prefs.AddActor().Name);

        // Out-of-range values clamp to the limits, and an in-range speed is rounded, so 2.6 gives
        // 3.
        Assert.Equal(FDVoicePrefs.kMaxPitch, FDVoicePrefs.ClampPitch(14));
        Assert.Equal(FDVoicePrefs.kMinSpeed, FDVoicePrefs.ClampSpeed(-11.5));
        Assert.Equal(3, FDVoicePrefs.ClampSpeed(2.6));
    }

    [Fact]
    public void ChangesAreKeptOrReverted()
    {
        var script = new FDScript { Text = kScript };
        FWPFAssignVoicesController* controller = FWPFAssignVoicesController.Create(script);
        FWPFAssignVoicesController.GetPrefs(controller).AddActor().Pitch = 4;
        Assert.True(FWPFAssignVoicesController.HasChanges(controller));

        // Cancel reloads the working copy, so closing saves nothing.
        FWPFAssignVoicesController.InitCurrentMappings(controller);
        Assert.False(FWPFAssignVoicesController.HasChanges(controller));
        FWPFAssignVoicesController.SaveIfChanged(controller);
        Assert.Single(script.Voices.Actors);

        // OK keeps the edit for the script.
        FWPFAssignVoicesController.GetPrefs(controller).AddActor().Pitch = 4;
        FWPFAssignVoicesController.GetPrefs(controller).CharacterActors["BOB"] = "Actor 2";
        // SaveIfChanged copies the edited actor and mapping into script.Voices and clears the
        // change flag.
        FWPFAssignVoicesController.SaveIfChanged(controller);
        Assert.Equal(4, script.Voices.FindActor("Actor 2").Pitch);
        Assert.Equal("Actor 2", script.Voices.CharacterActors["BOB"]);
        Assert.False(FWPFAssignVoicesController.HasChanges(controller));
        FWPFAssignVoicesController.Destroy(controller);
    }

    [Fact]
    public void PremiumVoicesComeWithASubscriptionAndThePollFindsTheirRecordings()
    {
        var script = new FDScript { Text = kScript };
        FWPFAssignVoicesController* controller = FWPFAssignVoicesController.Create(script);
        string folder = FDPremiumVoiceService.RecordingsFolder;
        try
        {
            // Without a subscription no premium voices are offered.
            Assert.Empty(FWPFAssignVoicesController.GetPremiumVoices(controller));
            FDPurchaseService.SetSubscribedForTest(true);
            var voices = FWPFAssignVoicesController.GetPremiumVoices(controller);
            Assert.Equal(FDPremiumVoiceService.GetVoices(), voices);

            // OK with a premium mapping: the poll takes each recording once the service made it.
            FDPremiumVoiceService.RecordingsFolder = Directory.CreateTempSubdirectory().FullName;
            FDVoicePrefs prefs = FWPFAssignVoicesController.GetPrefs(controller);
            prefs.PremiumVoices["ANNA"] = voices[0];
            prefs.PremiumVoices["BOB"] = voices[1];
            // PollRecordings returns true only when every character with a premium voice has a
            // recording. Each file it finds is stored in PremiumRecordings, so with one of the two
            // recordings present the result is still false.
            Assert.False(FWPFPollResultsController.PollRecordings(prefs));
            string anna = FDPremiumVoiceService.GetRecordingPath(voices[0], "ANNA");
            Directory.CreateDirectory(Path.GetDirectoryName(anna));
            File.WriteAllBytes(anna, new byte[0]);
            Assert.False(FWPFPollResultsController.PollRecordings(prefs));
            Assert.Equal(anna, prefs.PremiumRecordings["ANNA"]);
            string bob = FDPremiumVoiceService.GetRecordingPath(voices[1], "BOB");
            Directory.CreateDirectory(Path.GetDirectoryName(bob));
            File.WriteAllBytes(bob, new byte[0]);
            Assert.True(FWPFPollResultsController.PollRecordings(prefs));
            Directory.Delete(FDPremiumVoiceService.RecordingsFolder, true);
        }
        finally
        {
            FDPurchaseService.SetSubscribedForTest(false);
            FDPremiumVoiceService.RecordingsFolder = folder;
            FWPFAssignVoicesController.Destroy(controller);
        }
    }
}
