using System.Windows;
using System.Windows.Controls;

namespace NorlaNix
{
	/// <summary>
	/// Interaction logic for WhatsNew.xaml
	/// </summary>
	public partial class WhatsNew : Window
	{
		/// <summary>
		/// This holds no logic. The caller wires behaviour onto the public buttons.
		/// </summary>
		public WhatsNew()
		{
			InitializeComponent();
		}
	}
}
