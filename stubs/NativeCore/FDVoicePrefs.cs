// Stand-in for the program's native editor engine (the C++ core, not in this tree): the voices
// assigned to the script's characters, kept in memory for the run. See README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A voice actor: a system voice with its own pitch and speed.
/// </summary>
public class FDVoiceActor
{
    public string Name { get; set; }
    public string BaseVoice { get; set; }
    public int Pitch { get; set; }
    public int Speed { get; set; }

    public FDVoiceActor Clone() => (FDVoiceActor)MemberwiseClone();

    public bool SameAs(FDVoiceActor other) => Name == other.Name && BaseVoice == other.BaseVoice && Pitch == other.Pitch && Speed == other.Speed;
}

/// <summary>
/// The script's voices: its actors, the actor of each character and of the narrator, the
/// premium voice of each character that has one, and the recordings made in those voices.
/// </summary>
public class FDVoicePrefs
{
    public const int kMinPitch = -10;
    public const int kMaxPitch = 10;
    public const int kMinSpeed = -10;
    public const int kMaxSpeed = 10;

    public List<FDVoiceActor> Actors = new List<FDVoiceActor>();
    public Dictionary<string, string> CharacterActors = new Dictionary<string, string>();
    public Dictionary<string, string> PremiumVoices = new Dictionary<string, string>();
    public Dictionary<string, string> PremiumRecordings = new Dictionary<string, string>();
    public string NarratorActor;

    public static FDVoicePrefs CreateDefault()
    {
        var prefs = new FDVoicePrefs();
        prefs.Actors.Add(new FDVoiceActor { Name = "Default", BaseVoice = "" });
        prefs.NarratorActor = "Default";
        return prefs;
    }

    public FDVoicePrefs Clone()
    {
        return new FDVoicePrefs
        {
            Actors = Actors.Select(actor => actor.Clone()).ToList(),
            CharacterActors = new Dictionary<string, string>(CharacterActors),
            PremiumVoices = new Dictionary<string, string>(PremiumVoices),
            PremiumRecordings = new Dictionary<string, string>(PremiumRecordings),
            NarratorActor = NarratorActor
        };
    }

    public bool SameAs(FDVoicePrefs other)
    {
        return NarratorActor == other.NarratorActor
            && Actors.Count == other.Actors.Count && Actors.Zip(other.Actors, (a, b) => a.SameAs(b)).All(same => same)
            && CharacterActors.Count == other.CharacterActors.Count && !CharacterActors.Except(other.CharacterActors).Any()
            && PremiumVoices.Count == other.PremiumVoices.Count && !PremiumVoices.Except(other.PremiumVoices).Any();
    }

    public FDVoiceActor FindActor(string name) => Actors.FirstOrDefault(actor => actor.Name == name);

    /// <summary>
    /// Gives each of the characters that has no actor yet the first actor.
    /// </summary>
    public void CoverCharacters(IEnumerable<string> characters)
    {
        foreach (string character in characters.Where(character => !CharacterActors.ContainsKey(character)))
        {
            CharacterActors[character] = Actors[0].Name;
        }
    }

    /// <summary>
    /// Adds an actor with the next free name "Actor N" and the first actor's voice.
    /// </summary>
    public FDVoiceActor AddActor()
    {
        int number = Actors.Count + 1;
        while (FindActor("Actor " + number) != null)
            number++;
        var actor = new FDVoiceActor { Name = "Actor " + number, BaseVoice = Actors.Count > 0 ? Actors[0].BaseVoice : "" };
        Actors.Add(actor);
        return actor;
    }

    /// <summary>
    /// Deletes an actor; the characters and narrator that had it get the first actor left. The
    /// last actor is not deleted.
    /// </summary>
    public bool DeleteActor(string name)
    {
        FDVoiceActor actor = FindActor(name);
        if (actor == null || Actors.Count <= 1)
            return false;
        Actors.Remove(actor);
        foreach (string character in CharacterActors.Where(pair => pair.Value == name).Select(pair => pair.Key).ToList())
        {
            CharacterActors[character] = Actors[0].Name;
        }
        if (NarratorActor == name)
            NarratorActor = Actors[0].Name;
        return true;
    }

    /// <summary>
    /// Renames an actor where it is used too; an empty name or one another actor has is refused.
    /// </summary>
    public bool RenameActor(string name, string newName)
    {
        FDVoiceActor actor = FindActor(name);
        newName = newName?.Trim();
        if (actor == null || string.IsNullOrEmpty(newName) || (newName != name && FindActor(newName) != null))
            return false;
        actor.Name = newName;
        foreach (string character in CharacterActors.Where(pair => pair.Value == name).Select(pair => pair.Key).ToList())
        {
            CharacterActors[character] = newName;
        }
        if (NarratorActor == name)
            NarratorActor = newName;
        return true;
    }

    public static int ClampPitch(double pitch) => (int)Math.Round(Math.Max(kMinPitch, Math.Min(kMaxPitch, pitch)));

    public static int ClampSpeed(double speed) => (int)Math.Round(Math.Max(kMinSpeed, Math.Min(kMaxSpeed, speed)));
}
