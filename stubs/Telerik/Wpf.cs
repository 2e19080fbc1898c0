// Stands in for the UI library, which no registry serves: what MainWindow.xaml sets, in the WPF build only.
#if NETFRAMEWORK
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using Telerik.Windows.DragDrop.Behaviors;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.DragDrop.Behaviors")]

namespace Telerik.Windows.Controls
{
	/// <summary>
	/// A plain control: it holds what the window binds and sets, and draws nothing.
	/// </summary>
	public partial class RadScheduleView : Control
	{
		public static readonly DependencyProperty AppointmentsSourceProperty =
			DependencyProperty.Register(nameof(AppointmentsSource), typeof(IEnumerable), typeof(RadScheduleView));

		public static readonly DependencyProperty DragDropBehaviorProperty =
			DependencyProperty.Register(nameof(DragDropBehavior), typeof(ScheduleViewDragDropBehavior), typeof(RadScheduleView));

		public IEnumerable AppointmentsSource
		{
			get => (IEnumerable)this.GetValue(AppointmentsSourceProperty);
			set => this.SetValue(AppointmentsSourceProperty, value);
		}

		public ScheduleViewDragDropBehavior DragDropBehavior
		{
			get => (ScheduleViewDragDropBehavior)this.GetValue(DragDropBehaviorProperty);
			set => this.SetValue(DragDropBehaviorProperty, value);
		}

		public Collection<DayViewDefinition> ViewDefinitions { get; } = new Collection<DayViewDefinition>();
	}

	public class DayViewDefinition
	{
	}
}

namespace Telerik.Windows.DragDrop.Behaviors
{
	/// <summary>
	/// Lets a plain ListBox carry a ListBoxDragDropBehavior.
	/// </summary>
	public static class ListBoxDragDrop
	{
		public static readonly DependencyProperty BehaviorProperty =
			DependencyProperty.RegisterAttached("Behavior", typeof(ListBoxDragDropBehavior), typeof(ListBoxDragDrop));

		public static ListBoxDragDropBehavior GetBehavior(DependencyObject element)
		{
			return (ListBoxDragDropBehavior)element.GetValue(BehaviorProperty);
		}

		public static void SetBehavior(DependencyObject element, ListBoxDragDropBehavior value)
		{
			element.SetValue(BehaviorProperty, value);
		}
	}
}
#endif
