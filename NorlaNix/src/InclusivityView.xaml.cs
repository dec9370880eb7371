/*
 * Shows three pie-chart groups, for characters, dialogue and scenes, each made of an outer chart,
 * an inner chart and a labels panel. Callers reveal the view at a given height and empty every
 * chart panel before drawing again. They also set the scene chart's title from a minimum character
 * count and one or two attributes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for InclusivityView.xaml
    /// </summary>
    public partial class InclusivityView : System.Windows.Controls.UserControl
    {
        public InclusivityView()
        {
            InitializeComponent();
        }

        public void ShowInclusivityPanel(int height)
        {
            this.Visibility = Visibility.Visible;
            this.Height = height;
        }

        public void ClearInclusivityCharts()
        {
            this.CharactersOuterPieChart.Children.Clear();
            this.CharactersInnerPieChart.Children.Clear();
            this.CharactersLabels.Children.Clear();
            this.DialogueOuterPieChart.Children.Clear();
            this.DialogueInnerPieChart.Children.Clear();
            this.DialogueLabels.Children.Clear();
            this.ScenesOuterPieChart.Children.Clear();
            this.ScenesInnerPieChart.Children.Clear();
            this.ScenesLabels.Children.Clear();
        }
        public void SetInclusivitySceneChartTitle(string minCharCount, string attribute1, string attribute2)
        {
            // Resetting Text drops the earlier inlines, so repeated calls replace the title
            // instead of adding to it.
            this.SceneChartTitle.Text = "";
            this.SceneChartTitle.Inlines.Add("Scenes with ");
            this.SceneChartTitle.Inlines.Add(new Bold(new Run(minCharCount)));
            this.SceneChartTitle.Inlines.Add(" or more characters who are ");
            // For example, "2", "A" and "" give "Scenes with 2 or more characters who are A". "2",
            // "A" and "B" give "Scenes with 2 or more characters who are both A and B", with the
            // count and attributes in bold.
            if (attribute2 != "")
            {
                this.SceneChartTitle.Inlines.Add("both ");
            }
            this.SceneChartTitle.Inlines.Add(new Bold(new Run(attribute1)));
            if (attribute2 != "")
            {
                this.SceneChartTitle.Inlines.Add(" and ");
                this.SceneChartTitle.Inlines.Add(new Bold(new Run(attribute2)));
            }
        }
    }
}
