/*
 * Code-behind for the details step. It binds the view to a new PersonaDetailsViewModel and passes
 * on the listener, or null from the parameterless constructor.
 */
using System.Windows.Controls;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for PersonaDetails.xaml
    /// </summary>
    public partial class PersonaDetails : UserControl
    {
        public PersonaDetails ()
        {
            InitializeComponent();
            DataContext = new PersonaDetailsViewModel(null);
        }

        public PersonaDetails(DetailsSelectionListener listener)
        {
            InitializeComponent();
            DataContext = new PersonaDetailsViewModel(listener);
        }
    }
}
