/*
 * View model and control for the theme page. The selected theme is held as a PersonaTheme name
 * string, defaulting to Day, which PersonaQsViewModel parses into the persona when Next is
 * pressed.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;

namespace NorlaNix
{
    public class PersonaThemeOptionsViewModel : INotifyPropertyChanged
    {
        private string selectedTheme;
        public string SelectedTheme
        {
            get
            {
                return selectedTheme;
            }
            set
            {
                selectedTheme = value;
                OnPropertyChanged("SelectedTheme");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public PersonaThemeOptionsViewModel()
        {
            // Set from the enum name, so Enum.TryParse can later read the value back exactly.
            SelectedTheme = PersonaTheme.Day.ToString();
        }
    }
    public partial class PersonaThemeOptions : UserControl
    {
        public PersonaThemeOptions()
        {
            InitializeComponent();
            DataContext = new PersonaThemeOptionsViewModel();
        }

        /// <summary>
        /// Gives the Day option keyboard focus once the page has loaded.
        /// </summary>
        private void PersonaThemeOptions_Loaded(object sender, RoutedEventArgs e)
        {
            DayMode.Focus();
        }
    }
}
