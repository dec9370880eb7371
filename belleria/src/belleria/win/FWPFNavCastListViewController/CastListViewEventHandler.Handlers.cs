/*
 * Forwards clicks and edits in the cast list to the native controller's preview, passing only the
 * preview pointer and, for an edit, the typed name.
 */
using System;
using System.Windows;
using static FDNativeRuntime;

namespace belleria.win.FWPFNavCastListViewController
{
    partial class CastListViewEventHandler
    {
        public unsafe void OnClickRemoveButton(Object sender, RoutedEventArgs args)
        {
            FD_FWPFNavCastListViewController_OnClickRemoveButton(mCastListViewController->MPreview);
        }

        // The name typed in the cast list's edit row
        public unsafe void ReplaceCharacter(string character)
        {
            FD_FWPFNavCastListViewController_ReplaceCharacter(mCastListViewController->MPreview, character);
        }
    }
}
