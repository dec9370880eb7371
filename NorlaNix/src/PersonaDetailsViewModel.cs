/*
 * Backs three combo boxes with bindable item lists and selected items: writing experience,
 * GalmeLix experience and format. The constructor builds each list as a collapsed placeholder at
 * index 0 followed by the real options, then selects the placeholders. Each selection setter
 * raises PropertyChanged and then forwards to the optional listener. The listener is stored first,
 * so it is already called three times during construction. GetSelectedFormat turns the displayed
 * format text back into the enum.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;

namespace NorlaNix
{
    public class PersonaDetailsViewModel : INotifyPropertyChanged
    {
        public PersonaDetailsViewModel(DetailsSelectionListener listener = null)
        {
            selectionListener = listener;
            // The placeholder is collapsed, so it is hidden in the drop-down but can still show as
            // the initial selection.
            ObservableCollection<ComboBoxItem> writingExperienceComboItems = new ObservableCollection<ComboBoxItem>()
            {
                new ComboBoxItem() { Content = "Select writing experience", Visibility = System.Windows.Visibility.Collapsed}
            };
            ObservableCollection<ComboBoxItem> fdExperienceComboItems = new ObservableCollection<ComboBoxItem>()
            {
                new ComboBoxItem() { Content = "Select GalmeLix experience", Visibility = System.Windows.Visibility.Collapsed}
            };
            ObservableCollection<ComboBoxItem> formatComboItems = new ObservableCollection<ComboBoxItem>() {
                new ComboBoxItem() { Content = "Select format", Visibility = System.Windows.Visibility.Collapsed}
            };

            // Only these two levels are offered, and both experience lists use the same enum-name
            // labels.
            foreach (var val in new PersonaExperience[] { PersonaExperience.Beginner, PersonaExperience.Experienced })
            {
                writingExperienceComboItems.Add(new ComboBoxItem() { Content = val.ToString() });
                fdExperienceComboItems.Add(new ComboBoxItem() { Content = val.ToString() });
            }
            var formats = Enum.GetValues(typeof(PersonaFormat));
            // Starting at 1 skips the first value returned by Enum.GetValues, which is the member
            // with the smallest underlying value.
            for (int i = 1; i < formats.Length; i++)
            {
                formatComboItems.Add(new ComboBoxItem() { Content = GetFormatStringVal((PersonaFormat)formats.GetValue(i)) });
            }

            WritingExperienceComboItems = writingExperienceComboItems;
            FDExperienceComboItems = fdExperienceComboItems;
            FormatComboItems = formatComboItems;
            WritingExperienceSelection = WritingExperienceComboItems[0];
            FDExperienceSelection = FDExperienceComboItems[0];
            FormatSelection = FormatComboItems[0];
        }

        /// <summary>
        /// Only GraphicNovel gets a spaced label. GetSelectedFormat matches this exact string to
        /// map it back, so the two must change together.
        /// </summary>
        private string GetFormatStringVal(PersonaFormat format)
        {
            if (format == PersonaFormat.GraphicNovel)
            {
                return "Graphic Novel";
            }
            return format.ToString();
        }

        /// <summary>
        /// "Graphic Novel" maps straight to GraphicNovel, and any other label is parsed as an enum
        /// name. The placeholder "Select format" fails to parse, so the result is
        /// default(PersonaFormat). The string cast assumes Content is a string, which holds for
        /// every item built here.
        /// </summary>
        public PersonaFormat GetSelectedFormat()
        {
            if ((string)FormatSelection.Content == "Graphic Novel")
            {
                return PersonaFormat.GraphicNovel;
            }
            // When parsing fails, the out value is default(PersonaFormat), and that is what gets
            // returned.
            Enum.TryParse<PersonaFormat>((string)FormatSelection.Content, out PersonaFormat chosenFormat);
            return chosenFormat;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Names are passed as literals, so they must match the property names exactly or bindings
        /// won't refresh.
        /// </summary>
        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        private ObservableCollection<ComboBoxItem> writingExperienceComboItems;
        public ObservableCollection<ComboBoxItem> WritingExperienceComboItems
        {
            get
            {
                return writingExperienceComboItems;
            }
            set
            {
                writingExperienceComboItems = value;
                OnPropertyChanged("WritingExperienceComboItems");
            }
        }

        private ObservableCollection<ComboBoxItem> fdExperienceComboItems;
        public ObservableCollection<ComboBoxItem> FDExperienceComboItems
        {
            get
            {
                return fdExperienceComboItems;
            }
            set
            {
                fdExperienceComboItems = value;
                OnPropertyChanged("FDExperienceComboItems");
            }
        }

        private ObservableCollection<ComboBoxItem> formatComboItems;
        public ObservableCollection<ComboBoxItem> FormatComboItems
        {
            get
            {
                return formatComboItems;
            }
            set
            {
                formatComboItems = value;
                OnPropertyChanged("FormatComboItems");
            }
        }

        private ComboBoxItem writingExperienceSelection;
        public ComboBoxItem WritingExperienceSelection
        {
            get
            {
                return writingExperienceSelection;
            }
            set
            {
                writingExperienceSelection = value;
                OnPropertyChanged("WritingExperienceSelection");
                // The listener is notified on every assignment, even when the same item is set
                // again.
                SelectionChanged();
            }
        }

        private ComboBoxItem fdExperienceSelection;
        public ComboBoxItem FDExperienceSelection
        {
            get
            {
                return fdExperienceSelection;
            }
            set
            {
                fdExperienceSelection = value;
                OnPropertyChanged("FDExperienceSelection");
                SelectionChanged();
            }
        }

        private ComboBoxItem formatSelection;
        public ComboBoxItem FormatSelection
        {
            get
            {
                return formatSelection;
            }
            set
            {
                formatSelection = value;
                OnPropertyChanged("FormatSelection");
                SelectionChanged();
            }
        }

        /// <summary>
        /// May be null; SelectionChanged uses a null-conditional call, so there is no listener to
        /// notify in that case.
        /// </summary>
        DetailsSelectionListener selectionListener;

        public void SelectionChanged()
        {
            selectionListener?.SelectionChanged();
        }
    }
}
