namespace NorlaNix
{
    public enum AnchorSide
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public enum TutorialPopoverLocation
    {
        BeatBoard,
        Outline,
        SendOutlineToScript,
        Script
    }

    /// <summary>
    /// Moves the tutorial popover to the part of the program a step describes.
    /// </summary>
    public interface TutorialDelegate
    {
        void PopOver(TutorialPopoverLocation location);
    }
}
