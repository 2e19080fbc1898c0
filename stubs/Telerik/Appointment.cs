// Stands in for the UI library, which no registry serves: its appointment types, written from the app's calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Telerik.Windows.Controls.ScheduleView
{
	public interface IOccurrence
	{
	}

	public interface IAppointment : IOccurrence
	{
		string Subject { get; set; }

		IAppointment Copy();

		void CopyFrom(IAppointment other);
	}

	/// <summary>
	/// What a drag within the calendar may hand instead of the appointment it belongs to.
	/// </summary>
	public class Occurrence : IOccurrence
	{
		public IAppointment Appointment { get; set; }
	}

	/// <summary>
	/// During an edit session its fields are read and written through Storage() on a working copy,
	/// which ending the session applies to it with CopyFrom.
	/// </summary>
	public class Appointment : IAppointment, INotifyPropertyChanged
	{
		private IAppointment workingCopy;
		private string subject;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Subject
		{
			get => this.Storage<Appointment>().subject;
			set
			{
				this.Storage<Appointment>().subject = value;
				this.OnPropertyChanged(() => this.Subject);
			}
		}

		public virtual IAppointment Copy()
		{
			var appointment = new Appointment();
			appointment.CopyFrom(this);
			return appointment;
		}

		public virtual void CopyFrom(IAppointment other)
		{
			this.Subject = other.Subject;
		}

		internal void BeginEdit()
		{
			this.workingCopy = this.Copy();
		}

		internal void EndEdit()
		{
			var copy = this.workingCopy;
			this.workingCopy = null;
			this.CopyFrom(copy);
		}

		protected T Storage<T>() where T : Appointment
		{
			return (T)(this.workingCopy ?? this);
		}

		protected void OnPropertyChanged<T>(Expression<Func<T>> property)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
		}
	}
}
