using System.Windows;
using belleria.win.wpf;
using NorlaNix;

namespace belleria.win.TutorialPopover
{
    /// <summary>
    /// Moves the tutorial popover beside the part of the document window that a step describes,
    /// with its arrow pointing there.
    /// </summary>
    public class FWPFTutorialPopoverEventHandler : TutorialDelegate
    {
        private unsafe FWPFTutorialPopover* mOwner;
        private NorlaNix.TutorialPopover mPopover;
        private Window mTarget;
        private Window mBoard;

        public unsafe FWPFTutorialPopoverEventHandler(FWPFTutorialPopover* owner, NorlaNix.TutorialPopover popover, Window target, Window board)
        {
            mOwner = owner;
            mPopover = popover;
            mTarget = target;
            mBoard = board;
        }

        /// <summary>
        /// Where the popover goes for a location of a target window (left, top, width, height),
        /// and the side its arrow is on: the board and the outline along the window's left and top,
        /// sending the outline under the menu, the script at the right of the text.
        /// </summary>
        public static double[] Place(TutorialPopoverLocation location, double left, double top, double width, double height, double popoverWidth, double popoverHeight, out AnchorSide side)
        {
            switch (location)
            {
                case TutorialPopoverLocation.BeatBoard:
                    side = AnchorSide.Left;
                    return new[] { left + 40, top + height / 3 - popoverHeight / 2 };
                case TutorialPopoverLocation.Outline:
                    side = AnchorSide.Top;
                    return new[] { left + width / 2 - popoverWidth / 2, top + 60 };
                case TutorialPopoverLocation.SendOutlineToScript:
                    side = AnchorSide.Top;
                    return new[] { left + 20, top + 50 };
                default:
                    side = AnchorSide.Right;
                    return new[] { left + width - popoverWidth - 40, top + height / 3 - popoverHeight / 2 };
            }
        }

        /// <summary>
        /// The beat board's step points at the board window, the others at the document window.
        /// </summary>
        public void PopOver(TutorialPopoverLocation location)
        {
            mPopover.UpdateLayout();
            Window target = location == TutorialPopoverLocation.BeatBoard ? mBoard : mTarget;
            double[] position = Place(location, target.Left, target.Top, target.ActualWidth, target.ActualHeight,
                mPopover.ActualWidth, mPopover.ActualHeight, out AnchorSide side);
            mPopover.Left = position[0];
            mPopover.Top = position[1];
            mPopover.SetAnchorSide(side);
        }
    }
}
