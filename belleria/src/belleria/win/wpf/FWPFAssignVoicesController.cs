using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using belleria.win.FWPFAssignVoicesSheet;

namespace belleria.win.wpf
{
    /// <summary>
    /// Polls for the premium voice recordings that a mapping to premium voices orders.
    /// </summary>
    public unsafe struct FWPFPollResultsController
    {
        private const int kMaxPolls = 30;

        public bool mPolling;
        public FWPFAssignVoicesController* mOwner;

        /// <summary>
        /// Orders from the premium voice service each mapped character's first line in its voice,
        /// then polls the service, after the dialog has closed too, until the recordings are in
        /// the script's voices.
        /// </summary>
        public static void StartVoicePollResults(FWPFPollResultsController* controller)
        {
            controller->mPolling = true;
            FDScript script = FWPFAssignVoicesController.GetScript(controller->mOwner);
            foreach (var pair in FWPFAssignVoicesController.GetPrefs(controller->mOwner).PremiumVoices)
            {
                FDPremiumVoiceService.OrderRecording(pair.Value, pair.Key, script.GetDialogue(pair.Key) ?? pair.Key);
            }
            var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
            int polls = 0;
            timer.Tick += (sender, args) =>
            {
                if (PollRecordings(script.Voices) || ++polls >= kMaxPolls)
                    timer.Stop();
            };
            timer.Start();
        }

        /// <summary>
        /// Takes the recordings the service has made for the characters mapped to premium voices;
        /// true once every one is there.
        /// </summary>
        public static bool PollRecordings(FDVoicePrefs prefs)
        {
            foreach (var pair in prefs.PremiumVoices)
            {
                string path = FDPremiumVoiceService.GetRecordingPath(pair.Value, pair.Key);
                if (System.IO.File.Exists(path))
                    prefs.PremiumRecordings[pair.Key] = path;
            }
            return prefs.PremiumVoices.Keys.All(prefs.PremiumRecordings.ContainsKey);
        }
    }

    /// <summary>
    /// The native controller of Assign Voices: the script, a working copy of its voices that the
    /// dialog edits, and the premium poll controller. The copy goes into the script when the
    /// dialog closes with changes; Cancel first reloads the copy from the script.
    /// </summary>
    public unsafe struct FWPFAssignVoicesController
    {
        private IntPtr mScript;   // GCHandle of the FDScript
        private IntPtr mPrefs;    // GCHandle of the working FDVoicePrefs
        public FWPFPollResultsController* mPollResultsController;

        public static FWPFAssignVoicesController* Create(FDScript script)
        {
            var controller = (FWPFAssignVoicesController*)Marshal.AllocHGlobal(sizeof(FWPFAssignVoicesController));
            controller->mScript = NativeSlot.Hold(script);
            controller->mPrefs = NativeSlot.Hold(null);
            controller->mPollResultsController = (FWPFPollResultsController*)Marshal.AllocHGlobal(sizeof(FWPFPollResultsController));
            *controller->mPollResultsController = default;
            controller->mPollResultsController->mOwner = controller;
            InitCurrentMappings(controller);
            return controller;
        }

        public static void Destroy(FWPFAssignVoicesController* controller)
        {
            NativeSlot.Free(controller->mScript, controller->mPrefs);
            Marshal.FreeHGlobal((IntPtr)controller->mPollResultsController);
            Marshal.FreeHGlobal((IntPtr)controller);
        }

        public static FDScript GetScript(FWPFAssignVoicesController* controller) => (FDScript)GCHandle.FromIntPtr(controller->mScript).Target;

        public static FDVoicePrefs GetPrefs(FWPFAssignVoicesController* controller) => (FDVoicePrefs)GCHandle.FromIntPtr(controller->mPrefs).Target;

        /// <summary>
        /// The working copy becomes the script's voices again, every character of the script with
        /// an actor.
        /// </summary>
        public static void InitCurrentMappings(FWPFAssignVoicesController* controller)
        {
            FDScript script = GetScript(controller);
            script.Voices.CoverCharacters(script.Characters);
            GCHandle handle = GCHandle.FromIntPtr(controller->mPrefs);
            handle.Target = script.Voices.Clone();
        }

        public static bool HasChanges(FWPFAssignVoicesController* controller) => !GetPrefs(controller).SameAs(GetScript(controller).Voices);

        /// <summary>
        /// True when a character is mapped to a premium voice.
        /// </summary>
        public static bool GetPremiumMapping(FWPFAssignVoicesController* controller) => GetPrefs(controller).PremiumVoices.Count > 0;

        /// <summary>
        /// Premium voices come with a subscription; without one there are none to offer.
        /// </summary>
        public static List<string> GetPremiumVoices(FWPFAssignVoicesController* controller) =>
            FDPurchaseService.IsSubscribed ? FDPremiumVoiceService.GetVoices() : new List<string>();

        public static void SaveIfChanged(FWPFAssignVoicesController* controller)
        {
            if (HasChanges(controller))
            {
                GetScript(controller).Voices = GetPrefs(controller).Clone();
            }
        }

        /// <summary>
        /// Opens Assign Voices for the script; the mapping is kept when the dialog closes.
        /// </summary>
        public static void Show(FDScript script)
        {
            FWPFAssignVoicesController* controller = Create(script);
            var view = new NorlaNix.AssignVoices();
            var handler = new FWPFAssignVoicesEventHandler(controller, view);
            view.EventHandler = handler;
            handler.Refresh();
            handler.OpenDialog();
            NorlaNix.FWPFMediaManager.Close();
            SaveIfChanged(controller);
            Destroy(controller);
        }
    }
}
