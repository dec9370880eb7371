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
        /// kPause, kResume and kEnd take 1, 2 and 3 implicitly. A member added after kEnd would
        /// also be 4 and share kReset's value.
        /// </summary>
        public enum FDActionBtn { kStart = 0, kPause, kResume, kEnd, kReset = 4}
        #endregion
        #region Fields & Constructor(s)
        private FDActionBtn mBtnAction;
        private String mBtnTitle;
        private String mBtnTooltip;
        private bool mBtnIsEnabled;

        /// <summary>
        /// U1 marshals the flag as a single byte. A value outside the five members leaves the title
        /// and tooltip null.
        /// </summary>
        public actionBtnSource(FDActionBtn btn, [MarshalAs(UnmanagedType.U1)] bool setEnabled)
        {
            string title = null;
            string tooltip = null;
           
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
            }
        
            mBtnAction = btn;
            mBtnTitle = title;
            mBtnTooltip = tooltip;
            mBtnIsEnabled = setEnabled;
        }
        #endregion
        #region Properties
        public FDActionBtn mAction { get { return mBtnAction; } set { mBtnAction = value; } }
        public String mTitle { get { return mBtnTitle; } set { mBtnTitle = value; } }
        public String mTooltip { get { return mBtnTooltip; } set { mBtnTooltip = value; } }
        /// <summary>
        /// This uses the same single-byte marshalling as the constructor's setEnabled parameter.
        /// </summary>
        public bool mIsEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return mBtnIsEnabled; } [param: MarshalAs(UnmanagedType.U1)] set { mBtnIsEnabled = value; } }
        #endregion
    }
}
