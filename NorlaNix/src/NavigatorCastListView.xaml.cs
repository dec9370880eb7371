/*
 * Hosts an editable list whose rows are ListData text boxes held in an observable collection bound
 * to editNonSpeakingTable. Rows are added from strings and cleared all together. A committed edit
 * comes back through ReplaceCharacter and is passed on to EventHandler, which must be assigned
 * before any row finishes editing.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for NavigatorCastListView.xaml
    /// </summary>
    public partial class NavigatorCastListView : UserControl
    {
        public INavCastListEventHandler EventHandler { get; set; }
        public ObservableCollection<ListData> tableData { get; set; }

        public NavigatorCastListView()
        {
            InitializeComponent();
            // WPF throws if ItemsSource is set while Items still holds entries, so any items
            // declared in XAML are removed first.
            editNonSpeakingTable.Items.Clear();
            tableData = new ObservableCollection<ListData>();
            editNonSpeakingTable.ItemsSource = tableData;
            this.DataContext = this;

        }

        public void ShowCastListPanel(int height)
        {
            this.Visibility = Visibility.Visible;
            this.Height = height; // bug can cause the listview to expand beyond space, so make sure it has room.
        }
        public void AddRow(string row)
        {
            // Each row keeps a reference back to this view so that its commit can call
            // ReplaceCharacter.
            var item = new ListData(row, this);
            tableData.Add(item);
        }
        public void ClearData()
        {
            tableData.Clear();
        }

        public void ReplaceCharacter(string character)
        {
            // A null EventHandler here throws NullReferenceException.
            EventHandler.ReplaceCharacter(character);
        }
    }
}
