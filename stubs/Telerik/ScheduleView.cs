// Stands in for the UI library, which no registry serves: the schedule view and its drag-and-drop, written
// from the app's calls. It draws no calendar and runs no mouse drag or edit dialog of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.DragDrop.Behaviors;

namespace Telerik.Windows.Controls
{
	public interface IDialogProvider
	{
	}

	public class AppointmentCreatingEventArgs : EventArgs
	{
		public AppointmentCreatingEventArgs(IAppointment appointment)
		{
			this.Appointment = appointment;
		}

		public IAppointment Appointment { get; }
	}

	/// <summary>
	/// The service provider of a drop onto it. BeginEdit opens an edit session on an appointment,
	/// and Commit applies it.
	/// </summary>
	public partial class RadScheduleView : IServiceProvider, IDialogProvider
	{
		private Appointment editedAppointment;

		public event EventHandler<AppointmentCreatingEventArgs> AppointmentCreating;

#if !NETFRAMEWORK
		public IEnumerable AppointmentsSource { get; set; }
#endif

		public object GetService(Type serviceType)
		{
			return serviceType.IsInstanceOfType(this) ? this : null;
		}

		public void BeginEdit(Appointment appointment)
		{
			this.editedAppointment = appointment;
			appointment.BeginEdit();
		}

		public void Commit()
		{
			this.editedAppointment.EndEdit();
			this.editedAppointment = null;
		}

		internal void Create(IAppointment appointment)
		{
			this.AppointmentCreating?.Invoke(this, new AppointmentCreatingEventArgs(appointment));
			((IList)this.AppointmentsSource).Add(appointment);
		}
	}

	public class DragDropState
	{
		public IOccurrence Appointment { get; set; }
		public IOccurrence TargetedAppointment { get; set; }
		public IServiceProvider ServiceProvider { get; set; }
	}

	public class ScheduleViewDragDropBehavior
	{
		public virtual IEnumerable<IOccurrence> ConvertDraggedData(object data)
		{
			return ((IEnumerable)DataObjectHelper.GetData(data, typeof(IOccurrence), false)).Cast<IOccurrence>();
		}

		public virtual bool CanDrop(DragDropState state)
		{
			return true;
		}

		/// <summary>
		/// An appointment that the view does not hold yet is created in it.
		/// </summary>
		public virtual void Drop(DragDropState state)
		{
			var appointment = state.Appointment as IAppointment ?? (state.Appointment as Occurrence)?.Appointment;
			var scheduleView = state.ServiceProvider.GetService<IDialogProvider>() as RadScheduleView;

			if (!((IList)scheduleView.AppointmentsSource).Contains(appointment))
				scheduleView.Create(appointment);
		}
	}

	public static class Extensions
	{
		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			foreach (var item in items)
				collection.Add(item);
		}

		public static T GetService<T>(this IServiceProvider serviceProvider)
		{
			return (T)serviceProvider.GetService(typeof(T));
		}
	}
}
