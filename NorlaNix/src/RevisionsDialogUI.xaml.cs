using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorlaNix
{
	/// <summary>
	/// Interaction logic for RevisionsDialogUI.xaml
	/// </summary>
	public partial class RevisionsDialogUI : Window
	{
		public RevisionsDialogUI()
		{
			InitializeComponent();
		}

		// Save the column widths as settings

		public void SaveSettings()
		{
			Properties.Settings settings = Properties.Settings.Default;

			SaveRevisionSetsSettings();

			// Save persists the widths written above. Without it they last only for this run.
			settings.Save();
		}
		protected void SaveRevisionSetsSettings()
		{
			Properties.Settings settings = Properties.Settings.Default;
			ListView lv = lvRevisionSets;

			// Each key is a header's x:Name. With "Width" appended it is also the settings name,
			// e.g. lvRevisionSetsLabelWidth. Headers that cannot be found are skipped.
			foreach (KeyValuePair<string, Tuple<double, double>> pair in RevisionSetsMinMaxWidths)
			{
				GridViewColumnHeader lvColLabel = (GridViewColumnHeader)lv.FindName(pair.Key);

				if (lvColLabel != null)
				{
					GridViewColumn lvCol = lvColLabel.Column;

					if (lvCol != null)
					{
						string lvSetting = pair.Key + kWidthSuffix;

						// The settings entry must already exist as a Double, or the indexer
						// throws.
						settings[lvSetting] = lvCol.ActualWidth;
					}
				}
			}
		}

		// Column widths saved to and restored from the persistent settings

		public static Dictionary<string, Tuple<double, double>> RevisionSetsMinMaxWidths =
			new Dictionary<string, Tuple<double, double>>
			{
				{"lvRevisionSetsActive", new Tuple<double, double>(24, 64)},
				{"lvRevisionSetsPageColor", new Tuple<double, double>(24, 64)},
				{"lvRevisionSetsLabel", new Tuple<double, double>(24, 2000)},
				{"lvRevisionSetsMark", new Tuple<double, double>(24, 64)},
				{"lvRevisionSetsShowing", new Tuple<double, double>(24, 136)},
			};

		private static string kWidthSuffix = "Width";

		private void GridViewColumnHeader_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Note when responding to setting our width to the current width, e.ArgChanged
			// is true, but e.NewSize.Width == the column width.
			// When the column width changes, e.PreviousSize contains the correct width
			// and e.NewSize.Width is the column width.

			GridViewColumnHeader lvCol = (GridViewColumnHeader)sender;
			GridViewColumn col = lvCol.Column;

			// ActualWidth 0 means the column is not laid out yet. The first nonzero header size
			// then restores the saved width instead of clamping.
			if (col.ActualWidth == 0)
			{
				if (e.NewSize.Width > 0)
				{
					Properties.Settings settings = Properties.Settings.Default;
					string lvSetting = lvCol.Name + kWidthSuffix;

					e.Handled = true;
					col.Width = (Double)settings[lvSetting];
					return;
				}
			}

			// This throws KeyNotFoundException for any header whose name is missing from
			// RevisionSetsMinMaxWidths.
			Tuple<double, double> minMaxWidths = RevisionSetsMinMaxWidths[lvCol.Name];

			// Widths are clamped to the bounds, so Mark dragged to 80 goes back to 64 and Label
			// dragged to 10 becomes 24.
			if (e.NewSize.Width <= minMaxWidths.Item1)
			{
				e.Handled = true;
				col.Width = minMaxWidths.Item1;
				return;
			}

			if (e.NewSize.Width >= minMaxWidths.Item2)
			{
				e.Handled = true;
				col.Width = minMaxWidths.Item2;
				return;
			}
		}
	}
}
