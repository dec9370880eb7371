/*
 * Attached string property that holds a rich text box's content as RTF and binds two-way by
 * default. Each change is parsed into a new FlowDocument, which replaces the box's document.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace NorlaNix
{
    public class MutableFormattedTextBoxHelper : DependencyObject
    {

        public static readonly DependencyProperty DocumentRtfProperty =
            DependencyProperty.RegisterAttached(
                "DocumentRtf",
                typeof(String),
                typeof(MutableFormattedTextBoxHelper),
                new FrameworkPropertyMetadata
                {
                    BindsTwoWayByDefault = true,
                    PropertyChangedCallback = (obj, e) =>
                    {
                        // The cast throws if the property is attached to anything other than a
                        // RichTextBox.
                        var richTextBox = (RichTextBox)obj;

                        // Parse the RTF into a document
                        var xaml = GetDocumentRtf(richTextBox);
                        // A null or empty value leaves the current document unchanged.
                        if (string.IsNullOrEmpty(xaml))
                        {
                            return;
                        }
                        var doc = new FlowDocument();
                        var range = new TextRange(doc.ContentStart, doc.ContentEnd);
                        // The string is encoded as UTF-8 and loaded as RTF before the document is
                        // assigned.
                        range.Load(new MemoryStream(Encoding.UTF8.GetBytes(xaml)), DataFormats.Rtf);

                        // Set the document
                        richTextBox.Document = doc;
                    }
                }
            );

        public static string GetDocumentRtf(DependencyObject obj)
        {
            return (string)obj.GetValue(DocumentRtfProperty);
        }

        public static void SetDocumentRtf(DependencyObject obj, string value)
        {
            obj.SetValue(DocumentRtfProperty, value);
        }

    }
}
