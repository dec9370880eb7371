using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System;


namespace NorlaNix
{
	/// <summary>
	/// Interaction logic for SubscriptionOptions.xaml
	/// </summary>
	public partial class SubscriptionOptions : Window
	{
		public enum DWMWINDOWATTRIBUTE
		{
			DWMWA_WINDOW_CORNER_PREFERENCE = 33
		}
		public enum DWM_WINDOW_CORNER_PREFERENCE
		{
			DWMWCP_DEFAULT = 0,
			DWMWCP_DONOTROUND = 1,
			DWMWCP_ROUND = 2,
			DWMWCP_ROUNDSMALL = 3
		}
		/// <summary>
		/// With PreserveSig false, a failing HRESULT is thrown as an exception. cbAttribute is the
		/// byte size of the int-sized preference value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dwmapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, PreserveSig = false)]
		internal static extern void DwmSetWindowAttribute(IntPtr hwnd,
										 DWMWINDOWATTRIBUTE attribute,
										 ref DWM_WINDOW_CORNER_PREFERENCE pvAttribute,
										 uint cbAttribute);
		/// <summary>
		/// A borderless-style options window that the user can drag by pressing the left mouse
		/// button on any part of it that leaves the click unhandled.
		/// </summary>
		public SubscriptionOptions()
		{
			InitializeComponent();
		}
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			// DragMove needs the left button held down, which holds inside this override.
			DragMove();
		}
	}
}
