/*
 * Shows up to nine entries of the given feature list, one per fixed button; buttons past the end
 * of the list are blank and disabled. A button click, or the first entry on opening, records its
 * index in mShownFeature and shows that entry's text and image. Learn More passes the shown
 * entry's Address to Process.Start, and Continue closes the window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using belleria.win.wpf;

namespace belleria.win.whatsNewDialog
{
    /// <summary>
    /// Wires What's New: the nine feature buttons show their entry's text and image, Learn More
    /// opens the shown entry's address, Continue closes.
    /// </summary>
    public class WhatsNewEventHandler
    {
        private unsafe WhatsNewDialog* mOwner;
        private NorlaNix.WhatsNew mXaml;
        private List<WhatsNewFeature> mFeatures;
        /// <summary>
        /// The index of the entry on show, read by Learn More. It stays 0 until a button is
        /// clicked.
        /// </summary>
        private int mShownFeature;

        public unsafe WhatsNewEventHandler(WhatsNewDialog* owner, NorlaNix.WhatsNew dlgUI, List<WhatsNewFeature> features)
        {
            mOwner = owner;
            mXaml = dlgUI;
            mFeatures = features;
        }

        public void RegisterEvents()
        {
            Button[] buttons = { mXaml.feature0Button, mXaml.feature1Button, mXaml.feature2Button, mXaml.feature3Button,
                mXaml.feature4Button, mXaml.feature5Button, mXaml.feature6Button, mXaml.feature7Button, mXaml.feature8Button };
            for (int i = 0; i < buttons.Length; i++)
            {
                // A copy of the loop variable, so each click handler captures its own index. A
                // for-loop variable is shared across iterations, and without the copy every
                // handler would see the final value, 9.
                int feature = i;
                // Entries beyond the ninth have no button and cannot be shown.
                buttons[i].Content = feature < mFeatures.Count ? mFeatures[feature].Title : "";
                buttons[i].IsEnabled = feature < mFeatures.Count;
                buttons[i].Click += (sender, args) => ShowFeature(feature);
            }
            mXaml.learnMoreButton.Content = "Learn More";
            mXaml.learnMoreButton.Click += OnClickedLearnMore;
            mXaml.continueButton.Content = "Continue";
            mXaml.continueButton.Click += OnClickedContinue;
            // With an empty list nothing is shown, and every feature button is disabled.
            if (mFeatures.Count > 0)
            {
                ShowFeature(0);
            }
        }

        private void ShowFeature(int feature)
        {
            mShownFeature = feature;
            mXaml.featureTextBlock.Text = mFeatures[feature].Text;
            // The image name is resolved under WhatsNewDialog.kDataFolder.
            string image = Path.Combine(WhatsNewDialog.kDataFolder, mFeatures[feature].ImageName);
            // A missing image file clears the picture instead of keeping the previous entry's
            // image.
            mXaml.featureImage.Source = File.Exists(image) ? new BitmapImage(new Uri(image)) : null;
        }

        private void OnClickedLearnMore(object sender, RoutedEventArgs args)
        {
            // This guards the empty list, where mShownFeature is still 0 but no entry exists.
            if (mShownFeature < mFeatures.Count)
            {
                Process.Start(mFeatures[mShownFeature].Address);
            }
        }

        private void OnClickedContinue(object sender, RoutedEventArgs args)
        {
            mXaml.Close();
        }
    }
}
