/*
 * Collects a user's onboarding answers in public fields. Each Save method fills one group:
 * details, goals, theme, feedback or starting option. Every call simply overwrites that group,
 * with no validation and no check of call order, so any group not yet saved keeps its default
 * values.
 */
using System.Windows;

namespace NorlaNix
{
    public class Persona
    {
        public PersonaExperience writingExperience;
        public PersonaExperience fdExperience;
        public PersonaFormat format;

        /// <summary>
        /// pageGoal and timeGoal are doubles so they can hold fractional goals; wordGoal is whole.
        /// </summary>
        public double pageGoal;
        public GoalFrequencies pageGoalFreq;
        public int wordGoal;
        public GoalFrequencies wordGoalFreq;
        /// <summary>
        /// The unit of this number is given by timeGoalType, not fixed.
        /// </summary>
        public double timeGoal;
        public TimeGoalTypes timeGoalType;
        public GoalFrequencies timeGoalFreq;

        /// <summary>
        /// Only SaveTheme sets this flag, which tells an explicit theme choice apart from the
        /// enum's default value in themeOption.
        /// </summary>
        public bool themeSet;
        public PersonaTheme themeOption;

        public bool feedbackCheckboxState;

        public PersonaStart startingOption;

        public Persona() { }

        public void SaveDetails(PersonaExperience writing, PersonaExperience fd, PersonaFormat fmt)
        {
            writingExperience = writing;
            fdExperience = fd;
            format = fmt;
        }

        public void SaveGoals(double pages, GoalFrequencies pageFreq, int words, GoalFrequencies wordsFreq, double time, TimeGoalTypes timeType, GoalFrequencies timeFreq)
        {
            pageGoal = pages;
            pageGoalFreq = pageFreq;
            wordGoal = words;
            wordGoalFreq = wordsFreq;
            timeGoal = time;
            timeGoalType = timeType;
            timeGoalFreq = timeFreq;
        }

        public void SaveTheme(PersonaTheme theme)
        {
            themeSet = true;
            themeOption = theme;
        }

        public void SaveFeedback(bool feedback)
        {
            feedbackCheckboxState = feedback;
        }

        public void SaveStart(PersonaStart start)
        {
            startingOption = start;
        }
    }
}
