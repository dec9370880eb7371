/*
 * Checks what the start-up dialogs leave behind. The consent answer and persona choices are
 * written to Settings.Default. Template categories, their descriptions and the What's New entries
 * are read from text files in folders. A web view window decides how to handle a close request and
 * records navigation status. Settings tests reset the shared settings in finally blocks, and the
 * template test builds its folders in a temporary directory that it deletes.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using belleria.win.wpf;
using NorlaNix;
using Xunit;
using Settings = belleria.Properties.Settings;
using GetMoreOutOfFD = belleria.win.wpf.GetMoreOutOfFD;

/// <summary>
/// Being in the Settings collection keeps this class from running alongside other tests that change
/// Settings.Default.
/// </summary>
[Collection("Settings")]
public unsafe class StartDialogsTests
{
    [Fact]
    public void ConsentAnswerIsRecordedAndReadBack()
    {
        try
        {
            // GetSingleton returns a pointer to one shared instance, so the mAnswered value read
            // later reflects this call.
            GetMoreOutOfFD.Accept(GetMoreOutOfFD.GetSingleton(), false);
            // Reload rereads stored settings, which shows that Accept saved the answer rather than
            // only changing it in memory.
            Settings.Default.Reload();
            Assert.True(Settings.Default.ConsentAnswered);
            Assert.False(Settings.Default.ConsentAccepted);
            Assert.True(GetMoreOutOfFD.GetSingleton()->mAnswered);

            GetMoreOutOfFD.Accept(GetMoreOutOfFD.GetSingleton(), true);
            Settings.Default.Reload();
            Assert.True(Settings.Default.ConsentAccepted);
            // Both commands resolve to addresses, and the privacy policy address equals the value
            // kept in settings.
            Assert.Equal(Settings.Default.PrivacyPolicyUrl, GetMoreOutOfFD.GetAddress(GetMoreOutOfFD.kPrivacyPolicyCommand));
            Assert.StartsWith("http://localhost/", GetMoreOutOfFD.GetAddress(GetMoreOutOfFD.kTermsOfServiceCommand));
        }
        finally
        {
            Settings.Default.Reset();
        }
    }

    [Fact]
    public void PersonaAnswersGoToSettings()
    {
        try
        {
            var persona = new Persona();
            persona.SaveDetails(PersonaExperience.Beginner, PersonaExperience.Experienced, PersonaFormat.Manuscript);
            persona.SaveTheme(PersonaTheme.Night);
            persona.SaveFeedback(true);
            persona.SaveStart(PersonaStart.Option2);
            // ApplyPersona writes each answer into settings as the name of its enum value.
            FWPFPersonaQsController.ApplyPersona(null, persona);
            Assert.Equal("Night", Settings.Default.PersonaTheme);
            Assert.Equal("Manuscript", Settings.Default.PersonaFormat);
            Assert.True(Settings.Default.FeedbackOptIn);
            Assert.Equal("Option2", Settings.Default.PersonaStart);

            // Skip from the details page: no theme chosen, feedback and start cleared.
            var skipped = new Persona();
            skipped.SaveDetails(PersonaExperience.Beginner, PersonaExperience.Beginner, PersonaFormat.Screenplay);
            skipped.feedbackCheckboxState = false;
            skipped.startingOption = PersonaStart.None;
            FWPFPersonaQsController.ApplyPersona(null, skipped);
            Assert.Equal("Night", Settings.Default.PersonaTheme);
            Assert.False(Settings.Default.FeedbackOptIn);
            Assert.Equal("None", Settings.Default.PersonaStart);
        }
        finally
        {
            Settings.Default.Reset();
        }
    }

    [Fact]
    public void TemplatesAndWhatsNewComeFromTheirFolders()
    {
        string root = Directory.CreateTempSubdirectory().FullName;
        string category = Directory.CreateDirectory(Path.Combine(root, "Stage")).FullName;
        File.WriteAllText(Path.Combine(category, "Two Acts.txt"), "INT. STAGE - NIGHT");
        File.WriteAllText(Path.Combine(category, "One Act.txt"), "INT. STAGE - DAY");
        // descriptions.txt maps a title to its text with a tab, and it is not itself listed as a
        // template.
        File.WriteAllText(Path.Combine(category, "descriptions.txt"), "One Act\tA single act.\n");

        // Each subfolder of the root is a category.
        Assert.Equal(new[] { category }, TemplateInfo.GetCategories(root));
        var templates = TemplateInfo.GetTemplates(category);
        // Titles are file names without the extension, sorted so that "One Act" comes first. A
        // title missing from descriptions.txt gets an empty description.
        Assert.Equal(new[] { "One Act", "Two Acts" }, templates.Select(template => template.Title));
        Assert.Equal("A single act.", templates[0].Description);
        Assert.Equal("", templates[1].Description);
        // A root folder that does not exist gives no categories.
        Assert.Empty(TemplateInfo.GetCategories(Path.Combine(root, "missing")));

        string features = Path.Combine(root, "WhatsNew.txt");
        // Entries are tab-separated. The line without tabs is skipped, and the last field is
        // appended to the base address.
        File.WriteAllText(features, "Tags\tTag scenes.\tfeature.png\ttags\nbroken line\n");
        var loaded = WhatsNewFeature.Load(features, "http://localhost/help/");
        Assert.Equal("http://localhost/help/tags", loaded.Single().Address);
        Directory.Delete(root, true);

        // The shipped file holds the nine entries that the window's nine buttons show.
        string shipped = Path.Combine(System.AppContext.BaseDirectory, "Data", "WhatsNew", "WhatsNew.txt");
        // The shipped file must keep exactly nine loadable entries.
        Assert.Equal(9, WhatsNewFeature.Load(shipped, "").Count);
    }

    [Fact]
    public void WebViewCloseDecisionAndStatus()
    {
        // A window that may not close records the cancel request on its controller, and the
        // event's Cancel, set to true beforehand, comes back false.
        var controller = new WebViewWindowController { mAllowClose = false };
        var windowDelegate = new WebViewWindowDelegate(&controller);
        var closing = new CancelEventArgs(true);
        windowDelegate.OnClosing(null, closing);
        Assert.True(controller.mCancelRequested);
        Assert.False(closing.Cancel);

        var allowed = new WebViewWindowController { mAllowClose = true };
        new WebViewWindowDelegate(&allowed).OnClosing(null, new CancelEventArgs());
        Assert.False(allowed.mCancelRequested);

        // The tracker is shared, so the page count is compared with its value before the call
        // rather than with a fixed number.
        WebViewStatusTracker* tracker = Module1.GetWebViewStatusTracker();
        // A navigation error sets the Error status and keeps the HTTP status passed as the last
        // argument.
        Module1.NotifyNavigationError(tracker, 7, 404);
        Assert.Equal(WebViewStatusTracker.Status.Error, tracker->mStatus);
        Assert.Equal(404, tracker->mLastHttpStatusCode);
        Module1.NotifyDisconnected(tracker);
        Assert.Equal(WebViewStatusTracker.Status.Disconnected, tracker->mStatus);
        int loaded = tracker->mPagesLoaded;
        Module1.NotifyPageLoaded(tracker);
        Assert.Equal(WebViewStatusTracker.Status.Loaded, tracker->mStatus);
        Assert.Equal(loaded + 1, tracker->mPagesLoaded);
    }
}
