using System;
using NorlaNix;
using Xunit;

public class PersonaTests
{
    [Fact]
    public void ShownStringsParseToTheEnums()
    {
        // PersonaGoalsVM and PersonaQsViewModel parse the combos' shown text.
        Assert.True(Enum.TryParse("Week", out GoalFrequencies frequency));
        Assert.Equal(GoalFrequencies.Week, frequency);
        Assert.True(Enum.TryParse("Hours", out TimeGoalTypes timeType));
        Assert.Equal(TimeGoalTypes.Hours, timeType);
        Assert.True(Enum.TryParse("Midnight", out PersonaTheme theme));
        Assert.Equal(PersonaTheme.Midnight, theme);
        Assert.True(Enum.TryParse("Option3", out PersonaStart start));
        Assert.Equal(PersonaStart.Option3, start);
        Assert.True(Enum.TryParse("Experienced", out PersonaExperience experience));
        Assert.Equal(PersonaExperience.Experienced, experience);
        // The placeholder text parses to nothing, leaving the value zero.
        Assert.False(Enum.TryParse("Select format", out PersonaFormat format));
        Assert.Equal(PersonaFormat.None, format);
    }

    [Fact]
    public void EveryPageIsReachableByNext()
    {
        // Next from PersonaGoals lands two values on; from any other page, one.
        var page = PersonaViews.PersonaDetails;
        var seen = new System.Collections.Generic.List<PersonaViews> { page };
        while (page < PersonaViews.PersonaStartingOptions)
        {
            page = page == PersonaViews.PersonaGoals ? page + 2 : page + 1;
            seen.Add(page);
        }
        Assert.Equal(Enum.GetValues<PersonaViews>(), seen);
    }
}
