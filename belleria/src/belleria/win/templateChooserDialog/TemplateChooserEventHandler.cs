/*
 * Lists template categories as folder names under the templates folder and fills the template list
 * for the chosen category. For the selected template it shows the title, the description and a
 * text preview of up to twenty lines, and it opens a new script from a listed or browsed file.
 * Everything is driven by selection: setting the category index at the end of RegisterEvents fires
 * the category handler, which selects the first template and so fires the template handler.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using belleria.win.wpf;
using Microsoft.Win32;

namespace belleria.win.templateChooserDialog
{
    /// <summary>
    /// Wires the template chooser: categories, their templates, the selected template's title,
    /// description and preview; New and Browse open a new script from a template.
    /// </summary>
    public class TemplateChooserEventHandler
    {
        private NorlaNix.TemplateChooser mXaml;

        public TemplateChooserEventHandler(NorlaNix.TemplateChooser dlgUI)
        {
            mXaml = dlgUI;
        }

        public void RegisterEvents()
        {
            // Categories are stored as bare folder names. The full folder path is rebuilt from
            // kTemplatesFolder when one is picked.
            mXaml.categoriesList.ItemsSource = TemplateInfo.GetCategories(TemplateChooserDialog.kTemplatesFolder).Select(path => Path.GetFileName(path)).ToList();
            mXaml.categoriesList.SelectionChanged += OnCategorySelectionChanged;
            mXaml.templateFilesList.SelectionChanged += OnTemplateSelectionChanged;
            mXaml.newButton.Content = "New";
            mXaml.newButton.Click += OnClickedNew;
            mXaml.browseButton.Content = "Browse...";
            mXaml.browseButton.Click += OnClickedBrowse;
            mXaml.cancelButton.Content = "Cancel";
            mXaml.cancelButton.Click += (sender, args) => mXaml.Close();
            // This is set last, after the handlers are attached, so the first category's templates
            // and preview load through them.
            mXaml.categoriesList.SelectedIndex = 0;
        }

        private void OnCategorySelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            if (mXaml.categoriesList.SelectedItem is string category)
            {
                mXaml.templateFilesList.ItemsSource = TemplateInfo.GetTemplates(Path.Combine(TemplateChooserDialog.kTemplatesFolder, category));
                // Selecting the first template triggers OnTemplateSelectionChanged, which fills
                // the title, description and preview.
                mXaml.templateFilesList.SelectedIndex = 0;
            }
        }

        private void OnTemplateSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            var template = mXaml.templateFilesList.SelectedItem as TemplateInfo;
            // New is enabled only while a template is selected.
            mXaml.newButton.IsEnabled = template != null;
            mXaml.templateTitle.Text = template?.Title;
            mXaml.templateDescription.Text = template?.Description;
            // The whole file is read on every selection change, although the preview draws at most
            // twenty lines of it.
            mXaml.previewImg.Source = template == null ? null : RenderPreview(File.ReadAllText(template.FilePath));
        }

        /// <summary>
        /// The template's first lines drawn as text.
        /// </summary>
        private static ImageSource RenderPreview(string text)
        {
            // CRLF is turned into LF first so the split leaves no stray carriage returns. Take(20)
            // then keeps at most twenty lines, and a shorter file is shown in full.
            string lines = string.Join("\n", text.Replace("\r\n", "\n").Split('\n').Take(20));
            var formatted = new FormattedText(lines, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Courier New"), 10, Brushes.Black, 1.0);
            // The text becomes a filled geometry with no outline, so the DrawingImage scales to
            // the preview area like any vector image.
            return new DrawingImage(new GeometryDrawing(Brushes.Black, null, formatted.BuildGeometry(new Point(0, 0))));
        }

        private void OnClickedNew(object sender, RoutedEventArgs args)
        {
            if (mXaml.templateFilesList.SelectedItem is TemplateInfo template)
            {
                OpenFromTemplate(template.FilePath);
            }
        }

        private void OnClickedBrowse(object sender, RoutedEventArgs args)
        {
            // The filter lists .txt templates first, with every file type as the other choice.
            var dialog = new OpenFileDialog { Filter = "Template (*.txt)|*.txt|All files (*.*)|*.*" };
            if (dialog.ShowDialog(mXaml) == true)
            {
                OpenFromTemplate(dialog.FileName);
            }
        }

        /// <summary>
        /// A new, untitled script holding the template's text.
        /// </summary>
        private void OpenFromTemplate(string path)
        {
            // The chooser closes before the template file is read and the new document window is
            // shown.
            mXaml.Close();
            FDDocumentWindow.Show(new FDScript { Text = File.ReadAllText(path) });
        }
    }
}
