// Stand-in for the premium voice service, a server that is not rebuilt here: its voices are the
// system's speech voice at set speeds, rendered with System.Speech into sound files in a folder of
// this machine. It serves subscribers only (FDPurchaseService). See README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading.Tasks;

public static class FDPremiumVoiceService
{
    /// <summary>
    /// The service's voices, by name, with the speed each renders at.
    /// </summary>
    private static readonly Dictionary<string, int> kVoiceSpeeds = new Dictionary<string, int> { { "Premium Calm", -2 }, { "Premium Lively", 2 } };

    /// <summary>
    /// Where the service leaves the recordings it makes.
    /// </summary>
    internal static string RecordingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GalmeLix", "PremiumVoices");

    public static List<string> GetVoices() => kVoiceSpeeds.Keys.ToList();

    public static string GetRecordingPath(string voice, string character) => Path.Combine(RecordingsFolder, voice, character + ".wav");

    /// <summary>
    /// Orders a character's line in a voice; the recording is made in the background.
    /// </summary>
    public static void OrderRecording(string voice, string character, string text)
    {
        if (FDPurchaseService.IsSubscribed && kVoiceSpeeds.ContainsKey(voice))
        {
            Task.Run(() => Render(voice, text, GetRecordingPath(voice, character)));
        }
    }

    /// <summary>
    /// Plays a line in a voice.
    /// </summary>
    public static void Preview(string voice, string text)
    {
        if (FDPurchaseService.IsSubscribed && kVoiceSpeeds.ContainsKey(voice))
        {
            string path = Path.Combine(Path.GetTempPath(), "GalmeLix premium preview.wav");
            Render(voice, text, path);
            new System.Media.SoundPlayer(path).Play();
        }
    }

    /// <summary>
    /// Writes the recording whole before it is found at its path.
    /// </summary>
    private static void Render(string voice, string text, string path)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        string partial = path + ".part";
        using (var synthesizer = new SpeechSynthesizer { Rate = kVoiceSpeeds[voice] })
        {
            synthesizer.SetOutputToWaveFile(partial);
            synthesizer.Speak(text);
        }
        File.Delete(path);
        File.Move(partial, path);
    }
}
