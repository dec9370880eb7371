using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Media;
using belleria.win.wpf.revSetEdit;

namespace belleria.win.wpf
{
    /// <summary>
    /// Converts between the native side's colours and WPF's.
    /// </summary>
    public static class FWPFWindowsAdapter
    {
        /// <summary>
        /// A 16-bit channel to a byte, halves away from zero: 65535 gives 255, 32768 gives 128.
        /// </summary>
        public static byte ColorRefComponentToRgb(int component)
        {
            return (byte)Math.Round(component * 255.0 / 65535.0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// A byte to a 16-bit channel: 255 gives 65535, 128 gives 32896.
        /// </summary>
        public static int RgbComponentToColorRef(int component)
        {
            return (int)Math.Round(component * 65535.0 / 255.0, MidpointRounding.AwayFromZero);
        }

        public static Color FDColorToColor(FDColor color)
        {
            return Color.FromRgb(ColorRefComponentToRgb(color.mRed), ColorRefComponentToRgb(color.mGreen), ColorRefComponentToRgb(color.mBlue));
        }

        public static FDColor ColorToFDColor(Color color)
        {
            return new FDColor((ushort)RgbComponentToColorRef(color.R), (ushort)RgbComponentToColorRef(color.G), (ushort)RgbComponentToColorRef(color.B));
        }
    }

    /// <summary>
    /// The page colours offered for revision sets.
    /// </summary>
    public static class FWPFMarkupCacheMgr
    {
        public static List<ColorOption> GetPageColorOptions()
        {
            var colors = new[]
            {
                Tuple.Create("White", Colors.White), Tuple.Create("Blue", Color.FromRgb(0x99, 0xCC, 0xFF)),
                Tuple.Create("Pink", Color.FromRgb(0xFF, 0xCC, 0xE5)), Tuple.Create("Yellow", Color.FromRgb(0xFF, 0xFF, 0x99)),
                Tuple.Create("Green", Color.FromRgb(0xCC, 0xFF, 0xCC)), Tuple.Create("Goldenrod", Color.FromRgb(0xF0, 0xD0, 0x60)),
                Tuple.Create("Buff", Color.FromRgb(0xF0, 0xDC, 0x82)), Tuple.Create("Salmon", Color.FromRgb(0xFA, 0x80, 0x72)),
                Tuple.Create("Cherry", Color.FromRgb(0xDE, 0x31, 0x63)),
            };
            var options = new List<ColorOption>();
            foreach (var color in colors)
            {
                options.Add(new ColorOption { mLabel = color.Item1, mColor = color.Item2 });
            }
            return options;
        }
    }

    /// <summary>
    /// The native owner of the revision-set editor (NorlaNix.RevisionSetEditUI). It edits a copy
    /// of the set; OK writes the copy back, Cancel drops it.
    /// </summary>
    public unsafe struct RevisionSetEdit
    {
        private IntPtr mUI;       // GCHandle of the RevisionSetEditUI window
        private IntPtr mHandler;  // GCHandle of the RevisionSetEventHandler
        public FDRevisionObject mEdit;

        public static bool Show(FDRevisionObject* revision)
        {
            var dialog = (RevisionSetEdit*)Marshal.AllocHGlobal(sizeof(RevisionSetEdit));
            dialog->mEdit = *revision;
            var ui = new NorlaNix.RevisionSetEditUI();
            var handler = new RevisionSetEventHandler(dialog, &dialog->mEdit, ui);
            dialog->mUI = NativeSlot.Hold(ui);
            dialog->mHandler = NativeSlot.Hold(handler);
            handler.FillUI();
            handler.RegisterEvents();
            bool accepted = FWPFDisplayMgr.ShowDialog(ui);
            if (accepted)
            {
                *revision = dialog->mEdit;
            }
            NativeSlot.Free(dialog->mUI, dialog->mHandler);
            Marshal.FreeHGlobal((IntPtr)dialog);
            return accepted;
        }

        public static void SetRevisionSetShowOnPages(FDRevisionObject* revision, bool show)
        {
            revision->mShowOnPages = show;
        }

        public static int GetRevisionSetTextFormatting(FDRevisionObject* revision)
        {
            return revision->mTextFormatting;
        }

        public static void SetRevisionSetTextFormatting(FDRevisionObject* revision, int formatting)
        {
            revision->mTextFormatting = formatting;
        }

        public static void SetRevisionSetLabel(FDRevisionObject* revision, string label)
        {
            revision->Label = label;
        }

        /// <summary>
        /// The mark is the text's first character; an empty text leaves no mark.
        /// </summary>
        public static void SetRevisionSetMark(FDRevisionObject* revision, string mark)
        {
            revision->mMark = string.IsNullOrEmpty(mark) ? '\0' : mark[0];
        }
    }
}
