/*
 * Holds the single text value that a dragged Cc appointment uses as its subject.
 */
namespace TestScheduleTelerik
{
	public class CcItem
	{
		public string CcProperty { get; set; }
	}
}
