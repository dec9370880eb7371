using System;
using System.Collections.Generic;
using System.Linq;
using System.Speech.Synthesis;

namespace NorlaNix
{
    /// <summary>
    /// Speaks text with the system's voices, one utterance at a time.
    /// </summary>
    public static class FWPFMediaManager
    {
        private static SpeechSynthesizer sSynthesizer;

        /// <summary>
        /// Raised when an utterance has been spoken to its end.
        /// </summary>
        public static event EventHandler MediaEnded;

        public static List<string> GetVoiceNames()
        {
            using (var synthesizer = new SpeechSynthesizer())
            {
                return synthesizer.GetInstalledVoices().Where(voice => voice.Enabled).Select(voice => voice.VoiceInfo.Name).ToList();
            }
        }

        /// <summary>
        /// Speaks the text with the voice (the default voice when empty), its pitch and speed from
        /// -10 to 10. Whatever was speaking stops first.
        /// </summary>
        public static void Speak(string text, string voice, int pitch, int speed)
        {
            Close();
            sSynthesizer = new SpeechSynthesizer { Rate = speed };
            sSynthesizer.SetOutputToDefaultAudioDevice();
            sSynthesizer.SpeakCompleted += (sender, args) => { if (!args.Cancelled) MediaEnded?.Invoke(sender, EventArgs.Empty); };
            var prompt = new PromptBuilder();
            if (!string.IsNullOrEmpty(voice))
            {
                prompt.StartVoice(voice);
            }
            prompt.AppendSsmlMarkup("<prosody pitch=\"" + (pitch >= 0 ? "+" : "") + (pitch * 5) + "%\">" + System.Security.SecurityElement.Escape(text) + "</prosody>");
            if (!string.IsNullOrEmpty(voice))
            {
                prompt.EndVoice();
            }
            sSynthesizer.SpeakAsync(prompt);
        }

        public static void Stop()
        {
            sSynthesizer?.SpeakAsyncCancelAll();
        }

        public static void Pause()
        {
            sSynthesizer?.Pause();
        }

        public static void Resume()
        {
            sSynthesizer?.Resume();
        }

        public static void Close()
        {
            if (sSynthesizer != null)
            {
                sSynthesizer.SpeakAsyncCancelAll();
                sSynthesizer.Dispose();
                sSynthesizer = null;
            }
        }

        public static bool IsPaused()
        {
            return sSynthesizer != null && sSynthesizer.State == SynthesizerState.Paused;
        }

        public static bool IsSpeaking()
        {
            return sSynthesizer != null && sSynthesizer.State == SynthesizerState.Speaking;
        }
    }
}
