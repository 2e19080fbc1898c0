/*
 * An appointment that holds a list of user attendees, an optional Bb or Cc item, and a flag
 * marking appointments built from dragged users. Attendees and the flag are read and written
 * through the Storage<AttendeeAppointment>() instance, and property change fires only when a value
 * actually differs. Copy builds a fresh instance and fills it through CopyFrom.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;

namespace TestScheduleTelerik
{
	public class AttendeeAppointment : Appointment
	{
		private bool _isDraggedFromUsers;
		private ObservableCollection<User> _attendees = new ObservableCollection<User>();

		public ObservableCollection<User> Attendees
		{
			get => this.Storage<AttendeeAppointment>()._attendees;
			set
			{
				if (this.Storage<AttendeeAppointment>()._attendees != value)
				{
					this.Storage<AttendeeAppointment>()._attendees = value;
					this.OnPropertyChanged(() => this.Attendees);
				}
			}
		}

		public BbItem AttachedBb { get; set; }
		public CcItem AttachedCc { get; set; }

		public bool IsDraggedFromUsers
		{
			get => this.Storage<AttendeeAppointment>()._isDraggedFromUsers;
			set
			{
				if (this.Storage<AttendeeAppointment>()._isDraggedFromUsers != value)
				{
					this.Storage<AttendeeAppointment>()._isDraggedFromUsers = value;
					this.OnPropertyChanged(() => this.IsDraggedFromUsers);
				}
			}
		}

		public override IAppointment Copy()
		{
			var appointment = new AttendeeAppointment();
			appointment.CopyFrom(this);
			return appointment;
		}

		public override void CopyFrom(IAppointment other)
		{
			// Attendees are copied only when the source carries a Bb or Cc item. When it carries
			// both, the second block clears and refills them with the same result.
			if (other is AttendeeAppointment ccSource && ccSource.AttachedCc != null)
			{
				this.AttachedCc = new CcItem { CcProperty = ccSource.AttachedCc.CcProperty };
				this.Attendees.Clear();
				this.Attendees.AddRange(ccSource.Attendees);
			}

			if (other is AttendeeAppointment bbSource && bbSource.AttachedBb != null)
			{
				this.AttachedBb = new BbItem { BbProperty = bbSource.AttachedBb.BbProperty };
				this.Attendees.Clear();
				this.Attendees.AddRange(bbSource.Attendees);
			}

			base.CopyFrom(other);
		}
	}
}
