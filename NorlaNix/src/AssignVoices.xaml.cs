using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace NorlaNix
{
    /// <summary>
    /// What the Assign Voices window asks of the handler that the program sets as its
    /// EventHandler; the handler wires the named controls itself.
    /// </summary>
    public abstract class AssignVoicesEventHandler
    {
    }

    /// <summary>
    /// A row of the character table: the character and the voice it speaks with.
    /// </summary>
    public class CharacterVoiceRow
    {
        public string Character { get; set; }
        public string Voice { get; set; }
    }

    /// <summary>
    /// The lists the window shows, filled by the handler, and whether the mapping has changes.
    /// </summary>
    public class AssignVoicesViewModel : INotifyPropertyChanged
    {
        private string narratorLabel;
        private bool hasChanges;

        public ObservableCollection<CharacterVoiceRow> Characters { get; } = new ObservableCollection<CharacterVoiceRow>();
        public ObservableCollection<object> Actors { get; } = new ObservableCollection<object>();
        public ObservableCollection<string> Voices { get; } = new ObservableCollection<string>();
        public ObservableCollection<string> PremiumVoices { get; } = new ObservableCollection<string>();

        public string NarratorLabel
        {
            get { return narratorLabel; }
            set { narratorLabel = value; OnPropertyChanged(nameof(NarratorLabel)); }
        }

        public bool HasChanges
        {
            get { return hasChanges; }
            set
            {
                if (hasChanges == value) return;
                hasChanges = value;
                OnPropertyChanged(nameof(HasChanges));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
    }

    /// <summary>
    /// Interaction logic for AssignVoices.xaml
    /// </summary>
    public partial class AssignVoices : Window
    {
        public AssignVoicesViewModel ViewModel { get; } = new AssignVoicesViewModel();

        public AssignVoicesEventHandler EventHandler { get; set; }

        public AssignVoices()
        {
            InitializeComponent();
            DataContext = ViewModel;
        }
    }
}
