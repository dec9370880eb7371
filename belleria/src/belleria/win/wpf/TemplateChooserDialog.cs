/*
 * Lists the template categories and templates found on disk and opens the template chooser window.
 * Categories are the subfolders of a root folder; each category's templates are its .txt files,
 * described by matching lines of its descriptions.txt. Show allocates an unmanaged block for the
 * window and handler slots, hands their addresses to NativeSlot.ShowModal and frees the block once
 * that call returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using belleria.win.templateChooserDialog;

namespace belleria.win.wpf
{
    /// <summary>
    /// A template: a plain-text script in a category folder, with the description that the
    /// folder's descriptions.txt gives it (name and description, separated by a tab).
    /// </summary>
    public class TemplateInfo
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string FilePath { get; set; }

        public static List<string> GetCategories(string root)
        {
            // A missing root gives an empty list rather than an exception; folders are sorted by
            // full path, so by name within one root.
            return Directory.Exists(root) ? Directory.GetDirectories(root).OrderBy(path => path).ToList() : new List<string>();
        }

        public static List<TemplateInfo> GetTemplates(string category)
        {
            string descriptionsPath = Path.Combine(category, "descriptions.txt");
            // For example, the line "Action<tab>A fast opening" gives Action.txt the description
            // "A fast opening"; a line with no tab or with a second tab is skipped, and a name
            // listed twice makes ToDictionary throw.
            var descriptions = File.Exists(descriptionsPath)
                ? File.ReadAllLines(descriptionsPath).Select(line => line.Split('\t')).Where(fields => fields.Length == 2).ToDictionary(fields => fields[0], fields => fields[1])
                : new Dictionary<string, string>();
            return Directory.GetFiles(category, "*.txt")
                .Where(path => Path.GetFileName(path) != "descriptions.txt")
                .OrderBy(path => path)
                .Select(path => new TemplateInfo
                {
                    Title = Path.GetFileNameWithoutExtension(path),
                    Description = descriptions.TryGetValue(Path.GetFileNameWithoutExtension(path), out string description) ? description : "",
                    FilePath = path
                })
                .ToList();
        }
    }

    /// <summary>
    /// The native owner of the template chooser (NorlaNix.TemplateChooser).
    /// </summary>
    public unsafe struct TemplateChooserDialog
    {
        public static readonly string kTemplatesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Templates");

        private IntPtr mWindow;   // GCHandle of the TemplateChooser window
        private IntPtr mHandler;  // GCHandle of the TemplateChooserEventHandler

        public static void Show()
        {
            var dialog = (TemplateChooserDialog*)Marshal.AllocHGlobal(sizeof(TemplateChooserDialog));
            var window = new NorlaNix.TemplateChooser();
            var handler = new TemplateChooserEventHandler(window);
            handler.RegisterEvents();
            // The slot addresses point into the unmanaged block, so it has to stay allocated until
            // ShowModal returns and is freed right after.
            NativeSlot.ShowModal(&dialog->mWindow, &dialog->mHandler, window, handler);
            Marshal.FreeHGlobal((IntPtr)dialog);
        }
    }
}
