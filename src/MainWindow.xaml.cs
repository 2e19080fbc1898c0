/*
 * Hosts the main window and gives newly created appointments a default attached item.
 */
using System.Windows;

using Telerik.Windows.Controls;

namespace TestScheduleTelerik
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
		}

		private void ScheduleViewBase_OnAppointmentCreating(object sender, AppointmentCreatingEventArgs e)
		{
			if (e.Appointment is AttendeeAppointment customAppointment)
			{
				// An appointment that already carries a Bb or Cc item, as one built from a drag
				// does, is left unchanged.
				if (customAppointment.AttachedBb == null && customAppointment.AttachedCc == null)
					customAppointment.AttachedBb = new BbItem { BbProperty = "Bb from dialog" };
			}
		}
	}
}
