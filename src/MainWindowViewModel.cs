/*
 * Supplies the window's data: three baskets of sample Bb items, Cc items and users to drag from,
 * and an appointment collection that starts empty. The baskets are created once in the constructor
 * and hold plain objects with no change notification of their own. The collections themselves
 * raise change events when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace TestScheduleTelerik
{
	public class MainWindowViewModel
	{
		public ObservableCollection<BbItem> BasketBb { get; set; }
		public ObservableCollection<CcItem> BasketCc { get; set; }
		public ObservableCollection<User> BasketUser { get; set; }
		public ObservableCollection<AttendeeAppointment> Appointments { get; set; }

		public MainWindowViewModel()
		{
			this.BasketBb = new ObservableCollection<BbItem>
			{
				new BbItem { BbProperty = "bb1" },
				new BbItem { BbProperty = "bb2" },
				new BbItem { BbProperty = "bb3" }
			};

			this.BasketCc = new ObservableCollection<CcItem>
			{
				new CcItem { CcProperty = "cc1" },
				new CcItem { CcProperty = "cc2" },
				new CcItem { CcProperty = "cc3" }
			};

			this.BasketUser = new ObservableCollection<User>
			{
				new User { Name = "Name1" },
				new User { Name = "Name2" },
				new User { Name = "Name3" },
				new User { Name = "Name4" },
				new User { Name = "Name5" }
			};

			this.Appointments = new ObservableCollection<AttendeeAppointment>();
		}
	}
}
