// Stands in for the UI library, which no registry serves: the list's drag-and-drop, written from the app's calls.
using System;
using System.Collections;
using System.Linq;

namespace Telerik.Windows.DragDrop.Behaviors
{
	/// <summary>
	/// The payload of a drag from a list is its dragged items.
	/// </summary>
	public static class DataObjectHelper
	{
		public static bool GetDataPresent(object data, Type format, bool autoConvert)
		{
			return ((IEnumerable)GetData(data, format, autoConvert)).Cast<object>().Any();
		}

		public static object GetData(object data, Type format, bool autoConvert)
		{
			return ((IEnumerable)data).Cast<object>().Where(format.IsInstanceOfType).ToList();
		}
	}

	public class DragDropState
	{
		public IList SourceItemsSource { get; set; }
		public IEnumerable DraggedItems { get; set; }
	}

	/// <summary>
	/// A list accepts drops, and the items moved out of it leave it when the drag completes.
	/// </summary>
	public class ListBoxDragDropBehavior
	{
		public virtual bool CanDrop(DragDropState state)
		{
			return true;
		}

		public virtual void DragDropCompleted(DragDropState state)
		{
			foreach (var item in state.DraggedItems.Cast<object>().ToList())
				state.SourceItemsSource.Remove(item);
		}
	}
}
