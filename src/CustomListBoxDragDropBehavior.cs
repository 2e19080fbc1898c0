/*
 * Makes list boxes refuse every drop and do nothing when a drag from them completes.
 */
using Telerik.Windows.DragDrop.Behaviors;

namespace TestScheduleTelerik
{
	public class CustomListBoxDragDropBehavior : ListBoxDragDropBehavior
	{
		public override void DragDropCompleted(DragDropState state)
		{
		}

		public override bool CanDrop(DragDropState state)
		{
			return false;
		}
	}
}
