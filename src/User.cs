namespace TestScheduleTelerik
{
	/// <summary>
	/// A user dragged from the list onto an appointment becomes one of its Attendees.
	/// </summary>
	public class User
	{
		public string Name { get; set; }
	}
}
