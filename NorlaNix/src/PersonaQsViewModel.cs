/*
 * Drives a multi-page persona questionnaire. A stack of PersonaViews tracks the path taken, and a
 * dictionary caches each page control once built, so entered data survives moving back and forth.
 * Next saves the current page into the Persona. Navigate then moves the stack, builds or refreshes
 * the target page from earlier answers, and sets CurrentView, which refreshes the progress label
 * and buttons. Finishing or skipping hands the Persona to the EventHandler's CloseDialog. The
 * details page reports its selection changes through SelectionChanged, which enables Next.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media.Animation;
using System.Collections.Generic;

namespace NorlaNix
{
    public class PersonaQsViewModel : INotifyPropertyChanged, DetailsSelectionListener
    {
        /// <summary>
        /// Direction passed from each button command to Navigate.
        /// </summary>
        private enum navDirection
        {
            Back,
            Next,
            Skip
        }

        /// <summary>
        /// Null until the owning window assigns it; while null, Back does not pop, and finishing or
        /// skipping does not close.
        /// </summary>
        public PersonaEventHandler EventHandler { get; set; } = null;

        /// <summary>
        /// Pages built so far, keyed by view; each is created at most once and then reused, so its
        /// controls keep their state.
        /// </summary>
        private Dictionary<PersonaViews, UserControl> views;
        private Persona persona;
        /// <summary>
        /// The top of the stack is always the page shown; the details page stays at the bottom,
        /// since Back never pops when only one entry remains.
        /// </summary>
        private Stack<PersonaViews> navigationHistory = new Stack<PersonaViews>();
        /// <summary>
        /// Views whose numeric value is greater than this are numbered one lower in the progress
        /// label.
        /// </summary>
        private int welcomeAskFDStepNumber = 4;

        /// <summary>
        /// Starts with only the details page built and on the stack; assigning CurrentView here
        /// already runs UpdateNavigationBar once.
        /// </summary>
        public PersonaQsViewModel()
        {
            persona = new Persona();
            BackCommand = new BaseCommand(BackButton_Click);
            NextCommand = new BaseCommand(NextButton_Click);
            SkipCommand = new BaseCommand(SkipButton_Click);
            views = new Dictionary<PersonaViews, UserControl>();
            //storage starts with details, then goals is added, then all then all others are loaded in the order they are navigated
            views.Add(PersonaViews.PersonaDetails, new PersonaDetails(this));
            navigationHistory.Push(PersonaViews.PersonaDetails);
            CurrentView = views[navigationHistory.Peek()];
        }

        /// <summary>
        /// Derives all navigation bar state from the top of the stack. The step is the view's
        /// numeric value, lowered by one above welcomeAskFDStepNumber, out of a fixed total of 4.
        /// For example, a view with value 5 shows "Step 4 of 4" and one with value 2 shows "Step 2
        /// of 4".
        /// </summary>
        public void UpdateNavigationBar()
        {
            PersonaViews curView = navigationHistory.Peek();
            // On the starting options page Skip is hidden and Next reads Start; Back is hidden
            // only on the details page.
            SkipButtonVisibility = (curView == PersonaViews.PersonaStartingOptions) ? Visibility.Collapsed : Visibility.Visible;
            BackButtonVisibility = (curView == PersonaViews.PersonaDetails) ? Visibility.Collapsed : Visibility.Visible;
            int totalSteps = 5;
            int pageNum = (int)curView;
            totalSteps--;//remove 1 for no starting options
            if(pageNum > welcomeAskFDStepNumber)
            {
                pageNum--;//remove the welcome feedback page, hidden specifically on the first new user page
            }
            ProgressLabel = "Step " + pageNum + " of " + totalSteps;
            NextButtonText = (curView == PersonaViews.PersonaStartingOptions) ? "Start" : "Next";

        }

        /// <summary>
        /// Changes the stack according to dir, then builds or refreshes whichever page is now on
        /// top and shows it. The branches that close the dialog leave the stack unchanged, so the
        /// current page is refreshed and shown again.
        /// </summary>
        private void Navigate(navDirection dir)
        {
            PersonaViews curView = navigationHistory.Peek();
            //Determine what to do with the navigation stack
            switch(dir)
            {
                case navDirection.Back:
                    // This guard keeps the details page on the stack; the pop also requires an
                    // attached EventHandler.
                    if(curView != PersonaViews.PersonaDetails && navigationHistory.Count > 1)
                    {
                        if (EventHandler != null)
                        {
                            navigationHistory.Pop();
                        }
                    }
                    break;
                case navDirection.Next:
                    // From the goals page one view is passed over: curView is advanced here and
                    // again by the pre-increment below, landing two values past PersonaGoals.
                    if((int)curView == ((int)PersonaViews.PersonaGoals))
                    {
                        curView = curView + 1;
                    }
                    // Reaching or passing starting options means no page follows, so the persona
                    // is handed over instead of a push.
                    if(curView >= PersonaViews.PersonaStartingOptions)//if back at starting options the nav is complete, try to close
                    {
                        if (EventHandler != null)
                        {
                            EventHandler.CloseDialog(persona);
                        }
                    } else//else just go forward
                    {
                        navigationHistory.Push(++curView);
                    }
                    break;
                case navDirection.Skip:
                    // Skipping clears the feedback opt-in and the starting option before closing,
                    // whatever was saved earlier.
                    persona.feedbackCheckboxState = false;
                    persona.startingOption = PersonaStart.None;
                    if(EventHandler != null )
                    {
                        EventHandler.CloseDialog(persona);
                    }
                    break;
            }
            // Re-read because curView may have been advanced locally without a push.
            curView = navigationHistory.Peek();
            //In advance to new screen, build it if it doesnt exist, and update its data based on exisitng data
            switch (curView)
            {

                case PersonaViews.PersonaGoals:
                    PersonaExperience expWriting;
                    // The writing level comes from the selected combo item's text; if that text
                    // does not parse, expWriting holds the enum's default value.
                    Enum.TryParse((string)((PersonaDetailsViewModel)views[PersonaViews.PersonaDetails].DataContext).WritingExperienceSelection.Content, out expWriting);
                    bool beginner = (expWriting == PersonaExperience.Beginner);
                    if(!views.ContainsKey(PersonaViews.PersonaGoals))
                    {
                        views.Add(curView, new PersonaGoals(beginner));
                    }
                    ((PersonaGoals)views[PersonaViews.PersonaGoals]).UpdateTitle(beginner);//keep title updated incase user navigated forward from a skip to middle of nav
                    break;

                case PersonaViews.PersonaThemeOptions:
                    if (!views.ContainsKey(PersonaViews.PersonaThemeOptions))
                    {
                        views.Add(PersonaViews.PersonaThemeOptions, new PersonaThemeOptions());
                    }
                    break;

                case PersonaViews.PersonaWelcomeAskFD:
                    if (!views.ContainsKey(PersonaViews.PersonaWelcomeAskFD))
                    {
                        views.Add(PersonaViews.PersonaWelcomeAskFD, new PersonaWelcomeAskFD());
                    }
                    break;

                // The dynamic option's wording depends on both experience levels. Both Experienced
                // gives the "cool new stuff" text, both Beginner gives "idea to draft", and any
                // other mix keeps the quick-start text.
                case PersonaViews.PersonaStartingOptions:
                    if (!views.ContainsKey(PersonaViews.PersonaStartingOptions))
                    {
                        views.Add(PersonaViews.PersonaStartingOptions, new PersonaStartingOptions());
                    }
                    PersonaDetailsViewModel details = ((PersonaDetailsViewModel)views[PersonaViews.PersonaDetails].DataContext);
                    PersonaExperience expWrite;
                    Enum.TryParse((string)details.WritingExperienceSelection.Content, out expWrite);
                    PersonaExperience expFD;
                    Enum.TryParse((string)details.FDExperienceSelection.Content, out expFD);
                    String optionText = "Help me get a quick start in Final Draft";
                    if(expWrite == PersonaExperience.Experienced && expFD == PersonaExperience.Experienced)
                    {
                        optionText = "Show me the cool new stuff in Final Draft";
                    } else if(expWrite == PersonaExperience.Beginner && expFD == PersonaExperience.Beginner)
                    {
                        optionText = "Help me go from idea to draft";
                    }
                    ((PersonaStartingOptionsViewModel)views[PersonaViews.PersonaStartingOptions].DataContext).DynamicOptionText = optionText;
                    break;
            }
            // Assigning CurrentView also refreshes the navigation bar for the new top page.
            CurrentView = views[navigationHistory.Peek()];
        }


        private void BackButton_Click(object sender)
        {
            Navigate(navDirection.Back);
        }

        private void NextButton_Click(object sender)
        {
            // Saving must come first because SaveData reads the top of the stack, which Navigate
            // may change.
            SaveData();
            Navigate(navDirection.Next);
        }
        private void SkipButton_Click(object sender)
        {
            // On skip only the details page is saved; answers on other pages stay as last saved.
            if (navigationHistory.Peek() == PersonaViews.PersonaDetails)
            {
                SaveData();
            }
            Navigate(navDirection.Skip);
        }

        /// <summary>
        /// Copies the current page's inputs into the persona. Each case casts the cached control,
        /// or its DataContext, to that page's type. Enums are parsed from text and take the enum
        /// default when parsing fails.
        /// </summary>
        private void SaveData()
        {
            PersonaViews curView = navigationHistory.Peek();
            switch (curView)
            {
                case PersonaViews.PersonaDetails:
                    PersonaDetailsViewModel details = ((PersonaDetailsViewModel)views[PersonaViews.PersonaDetails].DataContext);
                    PersonaExperience expWrite;
                    Enum.TryParse(details.WritingExperienceSelection.Content.ToString(), out expWrite);
                    PersonaExperience expFD;
                    Enum.TryParse(details.FDExperienceSelection.Content.ToString(), out expFD);
                    PersonaFormat format = details.GetSelectedFormat();
                    persona.SaveDetails(expWrite, expFD, format);
                    break;

                case PersonaViews.PersonaGoals:
                    PersonaGoals view = (PersonaGoals)views[PersonaViews.PersonaGoals];
                    // A fresh PersonaGoalsVM is built from the goals view on each save to read its
                    // current values.
                    PersonaGoalsVM goals = new PersonaGoalsVM(view);
                    persona.SaveGoals(goals.pageGoal, goals.pageGoalFrequency, goals.wordGoal, goals.wordGoalFrequency, goals.timeGoal, goals.timeGoalType, goals.timeGoalFrequency);
                    break;

                case PersonaViews.PersonaThemeOptions:
                    PersonaTheme theme;
                    Enum.TryParse(((PersonaThemeOptionsViewModel)views[PersonaViews.PersonaThemeOptions].DataContext).SelectedTheme, out theme);
                    persona.SaveTheme(theme);
                    break;

                case PersonaViews.PersonaWelcomeAskFD:
                    bool feedbackState = ((PersonaWelcomeAskFDViewModel)views[PersonaViews.PersonaWelcomeAskFD].DataContext).FeedbackCheckboxState;
                    persona.SaveFeedback(feedbackState);
                    break;

                case PersonaViews.PersonaStartingOptions:
                    PersonaStart start;
                    Enum.TryParse(((PersonaStartingOptionsViewModel)views[PersonaViews.PersonaStartingOptions].DataContext).SelectedStart, out start);
                    persona.SaveStart(start);
                    break;
            }
        }

        public ICommand BackCommand { get; private set; }
        public ICommand NextCommand { get; private set; }
        public ICommand SkipCommand { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// The setter raises the change and then recomputes the navigation bar, so the pages never
        /// refresh the bar themselves.
        /// </summary>
        public UserControl CurrentView
        {
            get { return currentView; }
            set
            {
                currentView = value;
                OnPropertyChanged("CurrentView");
                UpdateNavigationBar();
            }
        }

        public Visibility BackButtonVisibility
        {
            get { return backButtonVisibility; }
            set
            {
                backButtonVisibility = value;
                OnPropertyChanged("BackButtonVisibility");
            }
        }

        public Visibility SkipButtonVisibility
        {
            get { return skipButtonVisibility; }
            set
            {
                skipButtonVisibility = value;
                OnPropertyChanged("SkipButtonVisibility");
            }
        }

        public string NextButtonText
        {
            get { return nextButtonText; }
            set
            {
                nextButtonText = value;
                OnPropertyChanged("NextButtonText");
            }
        }
        public string ProgressLabel
        {
            get { return progressLabel; }
            set
            {
                progressLabel = value;
                OnPropertyChanged("ProgressLabel");
            }
        }

        private UserControl currentView;
        /// <summary>
        /// Starts collapsed to match the details page shown first.
        /// </summary>
        private Visibility backButtonVisibility = Visibility.Collapsed;
        private Visibility skipButtonVisibility;
        private string nextButtonText;
        private string progressLabel;
        
        /// <summary>
        /// Next starts disabled until the details page reports a complete selection.
        /// </summary>
        private bool isNextEnabled = false;
        /// <summary>
        /// Callback from the details page: Next is enabled only when each of the three combos has a
        /// choice other than its first item, index 0. The early return covers calls made before the
        /// details page is stored in views.
        /// </summary>
        public void SelectionChanged()
        {
            if (!views.ContainsKey(PersonaViews.PersonaDetails))
            {
                return;
            }
            PersonaDetails detailsPage = (PersonaDetails)views[PersonaViews.PersonaDetails];
            bool nextEnabled = (detailsPage.WritingExperienceCombo.SelectedIndex != 0 && detailsPage.FDExperienceCombo.SelectedIndex != 0 && detailsPage.FormatCombo.SelectedIndex != 0);
            IsNextEnabled = nextEnabled;
        }
        public bool IsNextEnabled
        {
            get { return isNextEnabled; }
            set
            {
                isNextEnabled = value;
                OnPropertyChanged("IsNextEnabled");
            }
        }
    }
}
