// Stand-in for the program's native editor engine (the C++ core, not in this tree): the script's
// revision sets, kept in memory for the run. See README.md, "Stand-ins".
using System.Collections.Generic;

/// <summary>
/// A colour with 16-bit channels, as the native side keeps colours.
/// </summary>
public struct FDColor
{
    public ushort mRed;
    public ushort mGreen;
    public ushort mBlue;

    public FDColor(ushort red, ushort green, ushort blue)
    {
        mRed = red;
        mGreen = green;
        mBlue = blue;
    }
}

[System.Flags]
public enum FDRevisionTextFormatting
{
    kRevisionSetTextFormatNone = 0,
    kRevisionSetTextFormatBold = 1,
    kRevisionSetTextFormatUnderlineSingle = 2,
    kRevisionSetTextFormatUnderlineDash = 4,
    kRevisionSetTextFormatUnderlineDouble = 8,
    kRevisionSetTextFormatStrikeThrough = 16
}

/// <summary>
/// One revision set: label, page colour, whether it shows on pages, text formatting and colour,
/// and the mark set beside revised lines.
/// </summary>
public unsafe struct FDRevisionObject
{
    public const int kMaxLabel = 64;

    public fixed char mLabel[kMaxLabel];
    public FDColor mPageColor;
    public FDColor mTextColor;
    public bool mShowOnPages;
    public int mTextFormatting;
    public char mMark;

    /// <summary>
    /// The label, cut to the buffer's length.
    /// </summary>
    public string Label
    {
        get
        {
            fixed (char* label = mLabel)
            {
                return new string(label);
            }
        }
        set
        {
            string text = value ?? "";
            fixed (char* label = mLabel)
            {
                int length = System.Math.Min(text.Length, kMaxLabel - 1);
                for (int i = 0; i < length; i++)
                {
                    label[i] = text[i];
                }
                label[length] = '\0';
            }
        }
    }

    public static FDRevisionObject Create(string label, FDColor pageColor, char mark)
    {
        var revision = new FDRevisionObject { mPageColor = pageColor, mShowOnPages = true, mMark = mark };
        revision.Label = label;
        return revision;
    }
}

/// <summary>
/// The script's revisions: the sets in order, the active one, and the options of the Revisions
/// dialog.
/// </summary>
public class FDRevisionMgr
{
    public enum RevisionsShown
    {
        kRevisionsShownOnPage = 0,
        kRevisionsNotShownOnPage = 1
    }

    /// <summary>
    /// Equal to the indices of the editor's underline style combo.
    /// </summary>
    public enum UnderlineStyleType
    {
        kUnderlineStyleSingle = 0,
        kUnderlineStyleDash = 1,
        kUnderlineStyleDoubleWord = 2
    }

    public enum TextAndMarks
    {
        kTextAndMarks = 0,
        kTextOnly = 1,
        kMarksOnly = 2
    }

    public List<FDRevisionObject> Sets = new List<FDRevisionObject>();
    public int ActiveSet;
    public bool RevisionMode;
    public bool ShowPageColor = true;
    public TextAndMarks TextAndMarksOption;
    /// <summary>
    /// Where marks stand, in inches from the page's left edge.
    /// </summary>
    public double MarkLocation = 7.25;

    public static FDRevisionMgr CreateDefault()
    {
        var revisions = new FDRevisionMgr();
        revisions.Sets.Add(FDRevisionObject.Create("Blue Revision", new FDColor(0x9999, 0xCCCC, 0xFFFF), '*'));
        return revisions;
    }

    public FDRevisionMgr Clone()
    {
        var copy = (FDRevisionMgr)MemberwiseClone();
        copy.Sets = new List<FDRevisionObject>(Sets);
        return copy;
    }
}
