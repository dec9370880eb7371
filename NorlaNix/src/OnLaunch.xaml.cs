/*
 * Code-behind for the launch window. It centres itself on screen when the caller passes true, and
 * it gets an accessible name that announces the new-document shortcut. Two methods recolour the
 * streak text using brushes looked up from the streaks element's resources.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Windows.Media;
using System.Windows.Automation.Peers;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for OnLaunch.xaml
    /// </summary>
    public partial class OnLaunch : Window
    {
        public OnLaunch(bool isMaximized)
        {
            InitializeComponent();
            if (isMaximized)
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            AutomationProperties.SetName(this, "Press Control plus N for new document");
        }

        public void SetHotStreakColors()
        {
            // The resource indexer returns object, so this cast throws if the key holds anything
            // other than a SolidColorBrush.
            curStreakBlock.Foreground = (SolidColorBrush)streaks.Resources["Orange"];
        }

        public void SetLongestStreakColors()
        {
            curStreakBlock.Foreground = (SolidColorBrush)streaks.Resources["Yellow"];
            streakEmojis.Foreground = (SolidColorBrush)streaks.Resources["Yellow"];
            streakEmojis.FontSize = 24;
        }
    }
}
