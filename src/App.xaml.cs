using System.Windows;

namespace TestScheduleTelerik
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
		/// <summary>
		/// InitializeComponent loads App.xaml, which opens MainWindow.xaml at startup.
		/// </summary>
		public App()
		{
			InitializeComponent();
		}
	}
}
