/*
 * Pairs a user control with a small view model that exposes one checkbox flag. The flag starts
 * false and raises PropertyChanged every time it is set. The control makes the view model its
 * DataContext and opens clicked hyperlinks with the system's registered handler.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace NorlaNix
{
    public class PersonaWelcomeAskFDViewModel : INotifyPropertyChanged
    {
        private bool feedbackCheckboxState;
        public bool FeedbackCheckboxState
        { 
            get { return feedbackCheckboxState; }
            set
            {
                feedbackCheckboxState = value;
                // Notification fires even when the value has not changed, so bindings refresh on
                // every set.
                OnPropertyChanged(nameof(FeedbackCheckboxState));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public PersonaWelcomeAskFDViewModel()
        {
            FeedbackCheckboxState = false;
        }
    }

    public partial class PersonaWelcomeAskFD : UserControl
    {
        public PersonaWelcomeAskFD()
        {
            InitializeComponent();

            DataContext = new PersonaWelcomeAskFDViewModel();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute must be true for a URI to open in its registered handler such as the
            // default browser; on .NET Core and later it defaults to false, and a URL passed as
            // FileName would then fail.
            Process.Start(new ProcessStartInfo
            {
                FileName = e.Uri.AbsoluteUri,
                UseShellExecute = true
            });
            // Marking the event handled stops other handlers and any host navigation from also
            // acting on the link.
            e.Handled = true;
        }
    }
}
