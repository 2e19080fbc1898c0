/*
 * Turns items dragged onto the schedule view into appointments and decides where they may land. A
 * dragged Bb or Cc item becomes a new appointment whose subject is the item's text. Dragged users
 * become a flagged appointment whose only job is to carry attendees. CanDrop and Drop let that
 * flagged appointment land only on an existing AttendeeAppointment, where they add the users it
 * lacks as attendees. Everything else goes to the base behavior.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.DragDrop.Behaviors;

using DragDropState = Telerik.Windows.Controls.DragDropState;

namespace TestScheduleTelerik
{
	public class CustomScheduleViewDragDropBehavior : ScheduleViewDragDropBehavior
	{
		public override IEnumerable<IOccurrence> ConvertDraggedData(object data)
		{
			// Bb is checked before Cc. Only the first dragged item of a kind is used, so dragging
			// several items makes a single appointment.
			if (DataObjectHelper.GetDataPresent(data, typeof(BbItem), false))
			{
				var bb = ((IEnumerable)DataObjectHelper.GetData(data, typeof(BbItem), false)).Cast<BbItem>().First();
				AttendeeAppointment bbAppointment = new AttendeeAppointment { AttachedBb = new BbItem { BbProperty = bb.BbProperty }, Subject = bb.BbProperty };
				return new List<AttendeeAppointment> { bbAppointment };
			}

			if (DataObjectHelper.GetDataPresent(data, typeof(CcItem), false))
			{
				var cc = ((IEnumerable)DataObjectHelper.GetData(data, typeof(CcItem), false)).Cast<CcItem>().First();
				AttendeeAppointment ccAppointment = new AttendeeAppointment { AttachedCc = new CcItem { CcProperty = cc.CcProperty }, Subject = cc.CcProperty };
				return new List<AttendeeAppointment> { ccAppointment };
			}

			if (DataObjectHelper.GetDataPresent(data, typeof(User), false))
			{
				var draggedData = ((IEnumerable)DataObjectHelper.GetData(data, typeof(User), true)).Cast<User>().ToList();

				// An empty user list falls through to the base conversion.
				if (draggedData.Any())
				{
					AttendeeAppointment appointment = new AttendeeAppointment { IsDraggedFromUsers = true };
					appointment.Attendees.AddRange(draggedData);

					return new List<AttendeeAppointment> { appointment };
				}
			}

			return base.ConvertDraggedData(data);
		}

		public override bool CanDrop(DragDropState state)
		{
			var appToDrag = state.Appointment as AttendeeAppointment ?? (state.Appointment as Occurrence)?.Appointment as AttendeeAppointment;

			// For example, dragging Name1 and Name2 onto an appointment that already has Name1 is
			// allowed, because Name2 is still missing.
			if (appToDrag.IsDraggedFromUsers && state.TargetedAppointment is AttendeeAppointment targetedAppointment)
				return appToDrag.Attendees.Any(attendee => !targetedAppointment.Attendees.Contains(attendee));

			// Users dropped on an empty slot are refused, since they would form an appointment
			// with no item.
			if (appToDrag.IsDraggedFromUsers)
				return false;

			return base.CanDrop(state);
		}

		public override void Drop(DragDropState state)
		{
			var appToDrag = state.Appointment as AttendeeAppointment ?? (state.Appointment as Occurrence)?.Appointment as AttendeeAppointment;
			var scheduleView = state.ServiceProvider.GetService<IDialogProvider>() as RadScheduleView;

			if (appToDrag.IsDraggedFromUsers && state.TargetedAppointment != null)
			{
				var targetedAppointment = state.TargetedAppointment as AttendeeAppointment;

				foreach (var attendee in appToDrag.Attendees)
				{
					// Each missing attendee is added in its own edit, which is committed before
					// the next one starts.
					if (!targetedAppointment.Attendees.Contains(attendee))
					{
						scheduleView.BeginEdit(targetedAppointment);
						targetedAppointment.Attendees.Add(attendee);
						scheduleView.Commit();
					}
				}
			}
			else
			{
				base.Drop(state);
			}
		}
	}
}
