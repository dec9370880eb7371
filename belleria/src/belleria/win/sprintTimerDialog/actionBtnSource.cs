/*
 * Holds the display settings of one action button: the constructor maps an FDActionBtn value to a
 * fixed title, tooltip and image file name, and stores them with an enabled flag. Each stored
 * value has a property that reads and replaces it, so a caller can change a button after
 * construction.
 */
using System;
using System.Windows;
using NorlaNix;
using belleria.win.wpf;
using System.Runtime.InteropServices;

namespace belleria.win.sprintTimerDialog
{
    public class actionBtnSource
    {
        #region Enums
        /// <summary>
        /// kPause, kResume and kEnd take 1, 2 and 3 implicitly, kTweet follows kReset.
        /// </summary>
        public enum FDActionBtn { kStart = 0, kPause, kResume, kEnd, kReset = 4, kTweet}
        #endregion
        #region Fields & Constructor(s)
        private FDActionBtn mBtnAction;
        private String mBtnTitle;
        private String mBtnTooltip;
        private String mBtnImgFilename;
        private bool mBtnIsEnabled;

        /// <summary>
        /// U1 marshals the flag as a single byte. A value outside the six members leaves the title,
        /// tooltip and image null; an empty image name means the button has no image.
        /// </summary>
        public actionBtnSource(FDActionBtn btn, [MarshalAs(UnmanagedType.U1)] bool setEnabled)
        {
            // Title and tooltip start null and the image name starts empty, so an unmatched value
            // keeps null text.
            string title = null;
            string tooltip = null;
            string imgFilename = "";
           
            switch (btn) 
            {
                case FDActionBtn.kStart: 
                    title = "Start Sprint";
                    tooltip = "Start timer";
                    break;
                case FDActionBtn.kPause:
                    title = "Pause";
                    tooltip = "Pause timer";
                    break;
                case FDActionBtn.kResume: 
                    title = "Resume";
                    tooltip = "Resume timer";
                    break;
                case FDActionBtn.kEnd:
                    title = "End Sprint";
                    tooltip = "End timer";
                    break;
                case FDActionBtn.kReset:
                    title = "Reset";
                    tooltip = "Reset timer";
                    break;
                // kTweet (value 5, one past kReset) is the only case that sets an image name.
                case FDActionBtn.kTweet:
                    title = "Tweet";
                    tooltip = "Share on Twitter";
                    imgFilename = "Custom.png";
                    break;
                // Values outside the six members, such as a cast from 9, land here and set the
                // image name to null instead of empty, so null marks an unknown action while empty
                // marks a known button without an image.
                default:
                    imgFilename = null;
                    break;
            }
        
            // The switch only picks the strings; the action itself is stored unchanged, even when
            // it is outside the enum.
            mBtnAction = btn;
            mBtnTitle = title;
            mBtnTooltip = tooltip;
            mBtnImgFilename = imgFilename;
            mBtnIsEnabled = setEnabled;
        }
        #endregion
        #region Properties
        public FDActionBtn mAction { get { return mBtnAction; } set { mBtnAction = value; } }
        public String mTitle { get { return mBtnTitle; } set { mBtnTitle = value; } }
        public String mTooltip { get { return mBtnTooltip; } set { mBtnTooltip = value; } }
        public String mImgFilename { get { return mBtnImgFilename; } set { mBtnImgFilename = value; } }
        /// <summary>
        /// The U1 attributes marshal the flag as one byte on both the getter's return and the
        /// setter's parameter, matching the constructor's parameter.
        /// </summary>
        public bool mIsEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return mBtnIsEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { mBtnIsEnabled = value; } }
        #endregion
    }
}
