/*
 * Header control that exposes Title and Subtitle as dependency properties for binding, and hides
 * the subtitle label whenever the subtitle text is empty.
 */
using System.Windows.Controls;
using System.Windows;

namespace NorlaNix
{
    public partial class PersonaQsHeader : UserControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(PersonaQsHeader), new PropertyMetadata(null));
        /// <summary>
        /// Only Subtitle registers a change callback, so the label's visibility follows its value;
        /// both properties default to null.
        /// </summary>
        public static readonly DependencyProperty SubtitleProperty = DependencyProperty.Register("Subtitle", typeof(string), typeof(PersonaQsHeader), new PropertyMetadata(null, OnSubtitleChanged));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Subtitle
        {
            get { return (string)GetValue(SubtitleProperty); }
            set { SetValue(SubtitleProperty, value); }
        }

        /// <summary>
        /// Collapsed, unlike Hidden, frees the label's layout space for a null or empty subtitle;
        /// WPF calls this only when the value actually changes.
        /// </summary>
        private static void OnSubtitleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PersonaQsHeader header = d as PersonaQsHeader;
            if(string.IsNullOrEmpty((string)e.NewValue))
            {
                header.SubtitleLabel.Visibility = Visibility.Collapsed;
            } else
            {
                header.SubtitleLabel.Visibility = Visibility.Visible;
            }
        }
        public PersonaQsHeader()
        {
            InitializeComponent();
        }
    }
}
