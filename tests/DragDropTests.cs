/*
 * Exercises the custom schedule-view and list drag behaviours against a live view model with no
 * window, building each drag state as the schedule view would and then checking appointments,
 * attendees and copies. xUnit creates a fresh instance for every test, so each one starts with
 * empty Appointments and full baskets. The Drop helper keeps the view's order: convert the
 * payload, ask CanDrop, then Drop.
 */
using System.Collections.Specialized;
using System.Linq;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Xunit;

using DragDropState = Telerik.Windows.Controls.DragDropState;
using ListDragDropState = Telerik.Windows.DragDrop.Behaviors.DragDropState;

namespace TestScheduleTelerik.Tests
{
	/// <summary>
	/// The window's parts joined as MainWindow.xaml joins them: the view model's baskets are the
	/// drag payloads, and the schedule view shows its Appointments.
	/// </summary>
	public class DragDropTests
	{
		private readonly MainWindowViewModel viewModel = new MainWindowViewModel();
		private readonly CustomScheduleViewDragDropBehavior behavior = new CustomScheduleViewDragDropBehavior();
		private readonly RadScheduleView scheduleView;

		public DragDropTests()
		{
			// AppointmentsSource is the view model's own Appointments list, so the base Drop's
			// Contains check and Create's Add act on the list the tests assert on.
			this.scheduleView = new RadScheduleView { AppointmentsSource = this.viewModel.Appointments };
		}

		/// <summary>
		/// What the schedule view does with a drag: converts the payload, asks the behaviour, drops.
		/// </summary>
		private bool Drop(object payload, IOccurrence target)
		{
			// Single() requires the conversion to yield exactly one occurrence, even for a payload
			// of several users.
			var state = new DragDropState { Appointment = this.behavior.ConvertDraggedData(payload).Single(), TargetedAppointment = target, ServiceProvider = this.scheduleView };
			// A refused drop returns false without calling Drop, which the refusal test relies on.
			if (!this.behavior.CanDrop(state))
				return false;

			this.behavior.Drop(state);
			return true;
		}

		[Fact]
		public void BbItemDropCreatesAppointmentWithOwnCopy()
		{
			var bb = this.viewModel.BasketBb[1];

			// A null target stands for an empty calendar slot.
			Assert.True(this.Drop(new[] { bb }, null));

			var appointment = Assert.Single(this.viewModel.Appointments);
			Assert.Equal("bb2", appointment.Subject);
			// NotSame proves the appointment holds its own copy of the basket item, not the item
			// itself.
			Assert.NotSame(bb, appointment.AttachedBb);
			Assert.Equal("bb2", appointment.AttachedBb.BbProperty);
		}

		[Fact]
		public void CcItemDropCreatesAppointmentWithOwnCopy()
		{
			var cc = this.viewModel.BasketCc[2];

			Assert.True(this.Drop(new[] { cc }, null));

			var appointment = Assert.Single(this.viewModel.Appointments);
			Assert.Equal("cc3", appointment.Subject);
			Assert.NotSame(cc, appointment.AttachedCc);
			Assert.Equal("cc3", appointment.AttachedCc.CcProperty);
		}

		[Fact]
		public void UserDropAddsEachMissingUserInItsOwnEditSession()
		{
			this.Drop(new[] { this.viewModel.BasketBb[0] }, null);
			var appointment = this.viewModel.Appointments[0];
			appointment.Attendees.Add(this.viewModel.BasketUser[0]);
			var sessions = 0;
			// Counts Reset notifications; the test expects one per edit session.
			appointment.Attendees.CollectionChanged += (sender, e) => sessions += e.Action == NotifyCollectionChangedAction.Reset ? 1 : 0;
			var users = this.viewModel.BasketUser.Take(3).ToList();

			// User 0 already attends, so only users 1 and 2 are missing: two sessions, and the
			// attendees end in basket order 0, 1, 2.
			Assert.True(this.Drop(users, appointment));

			Assert.Equal(users, appointment.Attendees);
			Assert.Equal(2, sessions);
		}

		[Fact]
		public void UserDropIsRefusedWhenNobodyIsNewAndOnEmptySlot()
		{
			this.Drop(new[] { this.viewModel.BasketCc[0] }, null);
			var appointment = this.viewModel.Appointments[0];
			appointment.Attendees.Add(this.viewModel.BasketUser[0]);

			// Refused because the only dragged user already attends; the next drop is refused
			// because its target is an empty slot.
			Assert.False(this.Drop(new[] { this.viewModel.BasketUser[0] }, appointment));
			Assert.False(this.Drop(this.viewModel.BasketUser, null));
			Assert.Single(appointment.Attendees);
			Assert.Single(this.viewModel.Appointments);
		}

		[Fact]
		public void CalendarDragAsOccurrenceIsUnwrappedForTheBase()
		{
			this.Drop(new[] { this.viewModel.BasketBb[0] }, null);

			// The wrapped appointment is already held, so the base Drop creates nothing and the
			// count stays one.
			Assert.True(this.Drop(new[] { new Occurrence { Appointment = this.viewModel.Appointments[0] } }, null));

			Assert.Single(this.viewModel.Appointments);
		}

		[Fact]
		public void CopyMakesNewItemAndSharesUsers()
		{
			var appointment = new AttendeeAppointment { Subject = "bb1", AttachedBb = this.viewModel.BasketBb[0] };
			appointment.Attendees.AddRange(this.viewModel.BasketUser);

			// The copy gets a distinct attendee list holding the same User instances.
			var copy = (AttendeeAppointment)appointment.Copy();

			Assert.Equal("bb1", copy.Subject);
			Assert.NotSame(appointment.AttachedBb, copy.AttachedBb);
			Assert.Equal("bb1", copy.AttachedBb.BbProperty);
			Assert.NotSame(appointment.Attendees, copy.Attendees);
			Assert.Equal(this.viewModel.BasketUser, copy.Attendees);
		}

		[Fact]
		public void CopyFromSourceWithoutItemLeavesAttendees()
		{
			var appointment = new AttendeeAppointment();
			appointment.Attendees.Add(this.viewModel.BasketUser[0]);
			var source = new AttendeeAppointment { Subject = "other" };
			source.Attendees.Add(this.viewModel.BasketUser[1]);

			// The source has no attached item, so only Subject changes and the existing attendee
			// stays.
			appointment.CopyFrom(source);

			Assert.Equal("other", appointment.Subject);
			Assert.Equal(new[] { this.viewModel.BasketUser[0] }, appointment.Attendees);
		}

		[Fact]
		public void ListsRefuseDropsAndKeepTheirItems()
		{
			var listBehavior = new CustomListBoxDragDropBehavior();
			var state = new ListDragDropState { SourceItemsSource = this.viewModel.BasketUser, DraggedItems = this.viewModel.BasketUser.Take(2).ToList() };

			Assert.False(listBehavior.CanDrop(state));
			// Five users remain afterwards, so the two dragged users are not removed from the
			// basket.
			listBehavior.DragDropCompleted(state);

			Assert.Equal(5, this.viewModel.BasketUser.Count);
		}
	}
}
