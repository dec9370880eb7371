/*
 * Dialog window that creates its own PersonaQsViewModel as DataContext, then forwards the close
 * handler and navigation-bar refreshes to it.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using System;

namespace NorlaNix
{
    public partial class PersonaQs : Window
    {
        /// <summary>
        /// Casts DataContext directly, so it relies on the view model set in the constructor still
        /// being the DataContext.
        /// </summary>
        public PersonaEventHandler EventHandler {
            get { return ((PersonaQsViewModel)this.DataContext).EventHandler; }
            set { ((PersonaQsViewModel)this.DataContext).EventHandler = value; }
        }

        public PersonaQs()
        {
            InitializeComponent();
            DataContext = new PersonaQsViewModel();
        }
        
        public void UpdateNavigationBar()
        {
            PersonaQsViewModel ctx = DataContext as PersonaQsViewModel;
            if (ctx != null)
            {
                ctx.UpdateNavigationBar();
            }
        }
    }
}
