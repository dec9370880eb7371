/*
 * Drives a multi-part tutorial in which tutorials holds an array of tutorials, each an array of
 * steps, and each step's first dictionary entry supplies the title and body. iTutorial and iStep
 * mark the current position. Navigate moves that position across tutorial boundaries, then
 * UpdateView refreshes every bound property and UpdateLocation asks TutorialDelegate to reposition
 * the popover. The owner must assign Close and TutorialDelegate before navigation needs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorlaNix
{
    public class TutorialPopoverVM : INotifyPropertyChanged
    {
        private string title;
        private List<object> body;
        private enum Direction
        {
            Previous,
            Next,
            End
        }
        private Visibility tryBeatLabelVisibility;
        private Visibility previousButtonVisibility = Visibility.Collapsed;
        private string nextButtonText;
        private string progressLabel;
        private string segmentTitle;
        private PersonaFormat formatType;
        private int iTutorial;
        private int iStep;
        /// <summary>
        /// Indexed as tutorials[iTutorial][iStep]; only the first entry enumerated from a step's
        /// dictionary is used, and an empty step makes First() throw.
        /// </summary>
        private Dictionary<string, List<object>>[][] tutorials;
        private AnchorSide anchorSide;
        private double opacity;

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        public TutorialPopoverVM(Dictionary<string, List<object>>[][] tutorials, int format)
        {
            iTutorial = 0;
            iStep = 0;
            this.tutorials = tutorials;
            // The int is cast without checks; any value other than Manuscript or GraphicNovel is
            // titled "Script" in the third segment.
            formatType = (PersonaFormat)format;

            this.PreviousCommand = new BaseCommand(PreviousButton_Click, null);
            this.NextCommand = new BaseCommand(NextButton_Click, null);
            this.EndCommand = new BaseCommand(EndButton_Click, null);
            this.Opacity = 1.0;

            // Running UpdateView here gives the bindings values before the window first shows; an
            // empty tutorials array or empty first tutorial throws here.
            UpdateView();
        }

        private void UpdateView()
        {
            var tutorial = tutorials[iTutorial];
            var step = tutorial[iStep];
            var totalSteps = tutorial.Length;

            // Shows a one-based position: iStep 2 of a 5-step tutorial reads "3 / 5".
            ProgressLabel = $"{iStep + 1} / {totalSteps}";
            Title = step.First().Key;
            Body = step.First().Value;

            // Only the very first step shows the TryBeat label and hides Previous, because there
            // is no earlier step to go back to.
            if (iTutorial == 0 && iStep == 0)
            {
                TryBeat_LabelVisibility = Visibility.Visible;
                PreviousButtonVisibility = Visibility.Collapsed;
            }
            else
            {
                TryBeat_LabelVisibility = Visibility.Collapsed;
                PreviousButtonVisibility = Visibility.Visible;
            }

            // On the last step of the last tutorial the button reads "Got it"; pressing it steps
            // past the end, and Navigate then closes.
            if ((iTutorial + 1) == tutorials.Length && (iStep + 1) == totalSteps)
            {
                NextButtonText = "Got it";
            }
            else
            {
                NextButtonText = "Next";
            }

            // Segment titles follow tutorial index; an index of 3 or more leaves SegmentTitle as
            // it was.
            if (iTutorial == 0) SegmentTitle = "Beat Board";
            else if (iTutorial == 1) SegmentTitle = "Outline Editor";
            else if (iTutorial == 2)
            {
                if (formatType == PersonaFormat.Manuscript) SegmentTitle = "Manuscript";
                else if (formatType == PersonaFormat.GraphicNovel) SegmentTitle = "Graphic Novel";
                else SegmentTitle = "Script";
            }
        }

        /// <summary>
        /// Uses the same conditions as UpdateLocation, so it returns true exactly when
        /// UpdateLocation will call PopOver: a change of tutorial, or moving between steps 0 and 1
        /// of tutorial 2.
        /// </summary>
        bool LocationWillChange(int fromTutorial, int fromStep, int toTutorial, int toStep)
        {
            var SCRIPT_TUTORIAL = 2;

            if (fromTutorial == SCRIPT_TUTORIAL && toTutorial == SCRIPT_TUTORIAL)
            {
                if ((fromStep == 0 && toStep == 1)
                    || (fromStep == 1 && toStep == 0))
                {
                    return true;
                }
            }

            if (fromTutorial != toTutorial)
            {
                return true;
            }

            return false;
        }

        void UpdateLocation(int fromTutorial, int fromStep, int toTutorial, int toStep)
        {
            var SCRIPT_TUTORIAL = 2;

            if (fromTutorial == SCRIPT_TUTORIAL && toTutorial == SCRIPT_TUTORIAL)
            {
                if ((fromStep == 0 && toStep == 1)
                    || (fromStep == 1 && toStep == 0))
                {
                    // Going back to step 0 of tutorial 2 returns the popover to
                    // SendOutlineToScript; going forward to step 1 moves it to Script.
                    if (toStep == 0) TutorialDelegate.PopOver(TutorialPopoverLocation.SendOutlineToScript);
                    else TutorialDelegate.PopOver(TutorialPopoverLocation.Script);
                    return;
                }
            }

            if (fromTutorial != toTutorial)
            {
                // Any tutorial index of 2 or more maps to SendOutlineToScript, which matches
                // landing on step 0 of tutorial 2 after Next.
                if (toTutorial == 0) TutorialDelegate.PopOver(TutorialPopoverLocation.BeatBoard);
                else if (toTutorial == 1) TutorialDelegate.PopOver(TutorialPopoverLocation.Outline);
                else TutorialDelegate.PopOver(TutorialPopoverLocation.SendOutlineToScript);
                return;
            }
        }

        private void Navigate(Direction d)
        {
            var fromTutorial = iTutorial;
            var fromStep = iStep;

            var tutorial = tutorials[iTutorial];

            if (d == Direction.Previous) iStep--;
            else if (d == Direction.Next) iStep++;
            else
            {
                // End closes at once and leaves the indices unchanged.
                Close();
                return;
            }

            // Stepping past the last step moves to step 0 of the next tutorial, or closes when no
            // tutorial follows.
            if (iStep >= tutorial.Length)
            {
                // if next, and there is another tutorial, go to the next
                iTutorial++;
                if (iTutorial >= tutorials.Length)
                {
                    Close();
                    return;
                }
                iStep = 0;
            }
            else if (iStep < 0)
            {
                // go to previous tutorial
                if (iTutorial == 0) return;
                // Going back from step 0 lands on the previous tutorial's last step; with a 4-step
                // tutorial 1, Previous at (2,0) moves to (1,3).
                iTutorial--;
                iStep = tutorials[iTutorial].Length - 1;
            }

            if (LocationWillChange(fromTutorial, fromStep, iTutorial, iStep))
            {
                // The popover is hidden while it moves so that it does not flash at its old place
                // with new content.
                this.Opacity = 0;
            }

            UpdateView();
            UpdateLocation(fromTutorial, fromStep, iTutorial, iStep);

            // Restoring opacity after repositioning means the 0 set above lasts only through the
            // move.
            this.Opacity = 1;
        }

        private void PreviousButton_Click(object sender)
        {
            Navigate(Direction.Previous);
        }

        private void NextButton_Click(object sender)
        {
            Navigate(Direction.Next);
        }

        private void EndButton_Click(object sender)
        {
            Navigate(Direction.End);
        }

        public ICommand PreviousCommand { get; private set; }
        public ICommand NextCommand { get; private set; }
        public ICommand EndCommand { get; private set; }

        public string Title { get => title; set { title = value; OnPropertyChanged(nameof(Title)); } }
        public List<object> Body
        {
            get => body; set { body = value; OnPropertyChanged(nameof(Body)); }
        }
        public Visibility TryBeat_LabelVisibility
        {
            get => tryBeatLabelVisibility;
            set
            {
                // This setter and those of PreviousButtonVisibility, NextButtonText, SegmentTitle
                // and Opacity skip notification when the value is unchanged; Title, Body,
                // ProgressLabel and AnchorSide notify on every set.
                if (this.tryBeatLabelVisibility == value) return;
                this.tryBeatLabelVisibility = value; OnPropertyChanged(nameof(TryBeat_LabelVisibility));
            }
        }
        public Visibility PreviousButtonVisibility 
        {
            get => previousButtonVisibility;
            set
            {
                if (this.previousButtonVisibility == value) return;
                this.previousButtonVisibility = value; OnPropertyChanged(nameof(PreviousButtonVisibility));
            }
        }
        public string NextButtonText
        {
            get => nextButtonText;
            set
            {
                if (this.nextButtonText == value) return;
                this.nextButtonText = value; OnPropertyChanged(nameof(NextButtonText));
            }
        }
        public string ProgressLabel { get => progressLabel; set {  progressLabel = value; OnPropertyChanged(nameof(ProgressLabel)); } }
        public string SegmentTitle 
        {
            get => segmentTitle;
            set
            {
                if (segmentTitle == value) return;
                segmentTitle = value; OnPropertyChanged(nameof(SegmentTitle));
            }
        }
        /// <summary>
        /// Set through TutorialPopover.SetAnchorSide, which also re-shows the pointer.
        /// </summary>
        public AnchorSide AnchorSide { get => anchorSide; set { anchorSide = value; OnPropertyChanged(nameof(AnchorSide)); } }
        public double Opacity { get => opacity;
            set
            {
                // Exact comparison is enough here because this class only ever assigns 0 and 1.
                if (this.opacity == value) return;
                this.opacity = value;
                OnPropertyChanged(nameof(Opacity)); 
            }
        }
        /// <summary>
        /// Assigned to the window's Close by TutorialPopover; if it is null, ending or finishing
        /// throws.
        /// </summary>
        public Action Close { get; set; }
        /// <summary>
        /// Must be set before any navigation that changes location, or PopOver throws
        /// NullReferenceException.
        /// </summary>
        public TutorialDelegate TutorialDelegate { get; set; }
    }
}
