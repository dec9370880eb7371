/*
 * Defines a borderless, display-only document viewer and an attached RtfString property that fills
 * any FlowDocumentScrollViewer from RTF text. Setting the property encodes the string as UTF-8,
 * parses it into a new FlowDocument and swaps that in as the viewer's document. A null or empty
 * string leaves the current document in place.
 */
namespace NorlaNix
{
    using System.Text;
    using System.Windows;

    public class FormattedTextBox : System.Windows.Controls.FlowDocumentScrollViewer
    {
        public FormattedTextBox() : base()
        {
            this.BorderThickness = new Thickness(0);
            this.FontSize = 10;
            this.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
            // A disabled viewer takes no input, so the text can't be selected or changed.
            this.IsEnabled = false;
        }
    }

    public class FormattedTextBoxHelper : DependencyObject
    {
        public static readonly DependencyProperty RtfStringProperty = DependencyProperty.RegisterAttached(
            "RtfString",
            typeof(string),
            typeof(FormattedTextBoxHelper),
            new FrameworkPropertyMetadata()
            {
                BindsTwoWayByDefault = true,
                PropertyChangedCallback = (obj, e) =>
                {
                    // The cast throws if the property is attached to anything other than a
                    // FlowDocumentScrollViewer.
                    var ftb = (System.Windows.Controls.FlowDocumentScrollViewer)obj;
                    var rtf = GetRtfString(ftb);
                    if (rtf == null) return;
                    if (rtf == "") return;

                    var fd = new System.Windows.Documents.FlowDocument();
                    System.Windows.Documents.TextRange tr = new System.Windows.Documents.TextRange(fd.ContentStart, fd.ContentEnd);
                    // Load parses the RTF bytes into the whole range of the empty new document,
                    // replacing its content.
                    tr.Load(new System.IO.MemoryStream(Encoding.UTF8.GetBytes(rtf)), System.Windows.DataFormats.Rtf);
                    fd.PagePadding = new Thickness(0);
                    ftb.Document = fd;
                }
            }
        );

        public static string GetRtfString(DependencyObject obj)
        {
            return (string)obj.GetValue(RtfStringProperty);
        }

        public static void SetRtfString(DependencyObject obj, string value)
        {
            obj.SetValue(RtfStringProperty, value);
        }

    }
}
