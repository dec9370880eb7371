/*
 * Holds a message box window and a raw pointer to its owner. The constructor does not subscribe to
 * anything, so RegisterEvents has to be called afterwards before clicks on the default and cancel
 * buttons reach OnClickedDefault and OnClickedCancel.
 */
using System.Windows;
using belleria.win.wpf;
using NorlaNix;

namespace belleria.win.wpf
{
    internal partial class MessageBoxEventHandler {
        unsafe MessageBox* mOwner;
        NorlaNix.MessageBox mXaml;

        // MARK: - CTORS

        public unsafe MessageBoxEventHandler(NorlaNix.MessageBox dlgUI,MessageBox* owner) {
            mXaml = dlgUI;
            // Raw owner pointer, stored but not freed here.
            mOwner = owner;
        }


        // MARK: - PUBLIC

        public void CloseDialog() {
            mXaml.Close();
        }
       

        // MARK: - EVENT HANDLERS


        // MARK: - PRIVATE
        public void RegisterEvents()
        {    
            mXaml.DefaultButton.Click += OnClickedDefault;
            mXaml.CancelButton.Click += OnClickedCancel;
        }
    }
}
