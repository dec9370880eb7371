namespace NorlaNix
{
    public enum PersonaExperience
    {
        None,
        Beginner,
        Experienced
    }

    /// <summary>
    /// The first value is never offered in the format combo: it stands for no answer.
    /// </summary>
    public enum PersonaFormat
    {
        None,
        Screenplay,
        Manuscript,
        GraphicNovel
    }

    public enum GoalFrequencies
    {
        Day,
        Week,
        Month,
        Year
    }

    public enum TimeGoalTypes
    {
        Minutes,
        Hours
    }

    public enum PersonaTheme
    {
        Day,
        Night,
        Midnight
    }

    public enum PersonaStart
    {
        None,
        Option1,
        Option2,
        Option3,
        Option4
    }

    /// <summary>
    /// The questionnaire's pages in page order; the step counter shows the value. Next steps over
    /// the value straight after PersonaGoals, so no page stands there.
    /// </summary>
    public enum PersonaViews
    {
        PersonaDetails = 0,
        PersonaGoals = 1,
        PersonaThemeOptions = 3,
        PersonaWelcomeAskFD = 4,
        PersonaStartingOptions = 5
    }

    /// <summary>
    /// Told when a combo of the questionnaire's details page changes.
    /// </summary>
    public interface DetailsSelectionListener
    {
        void SelectionChanged();
    }

    /// <summary>
    /// Receives the questionnaire's answers when it closes. It carries the dialog's title, its
    /// window name and the handle of the window that owns it.
    /// </summary>
    public abstract class PersonaEventHandler
    {
        public string DialogTitle { get; }
        public string DialogName { get; }
        public System.IntPtr OwnerWindow { get; }

        protected PersonaEventHandler(string dialogTitle, string dialogName, System.IntPtr ownerWindow)
        {
            DialogTitle = dialogTitle;
            DialogName = dialogName;
            OwnerWindow = ownerWindow;
        }

        public abstract void CloseDialog(Persona persona);
    }
}
