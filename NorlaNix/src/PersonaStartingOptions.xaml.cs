/*
 * View model and control for the starting options page. The selected start is held as a
 * PersonaStart name string that PersonaQsViewModel parses when saving. The dynamic option text is
 * set by PersonaQsViewModel from the experience levels already answered.
 */
using System.ComponentModel;
using System;
using System.Windows.Controls;
using System.Windows;

namespace NorlaNix
{
    public class PersonaStartingOptionsViewModel : INotifyPropertyChanged
    {
        private string selectedStart;
        public string SelectedStart
        {
            get
            {
                return selectedStart;
            }
            set
            {
                selectedStart = value;
                OnPropertyChanged("SelectedStart");
            }
        }
        private string dynamicOptionText;

        public string DynamicOptionText
        {
            get
            {
                return dynamicOptionText;
            }
            set
            {
                dynamicOptionText = value;
                OnPropertyChanged("DynamicOptionText");
            }
        }

        /// <summary>
        /// Computed on each read by appending a keyboard instruction to dynamicOptionText; a null
        /// text yields just the instruction.
        /// </summary>
        public String DynamicOptionAutomationText
        {
            get
            {
                return dynamicOptionText + " Press Spacebar to Select.";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Defaults to Option1, so saving without a change still parses to a valid start.
        /// </summary>
        public PersonaStartingOptionsViewModel()
        {
            SelectedStart = PersonaStart.Option1.ToString();
        }
    }
    public partial class PersonaStartingOptions : UserControl
    {
        public PersonaStartingOptions()
        {
            InitializeComponent();
            DataContext = new PersonaStartingOptionsViewModel();
        }

        
        /// <summary>
        /// Moves keyboard focus to b1 once the page has loaded.
        /// </summary>
        private void PersonaStartingOptions_Loaded(object sender, RoutedEventArgs e)
        {
            b1.Focus();
        }
    }
}
