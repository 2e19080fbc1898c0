/*
 * Holds the single text value that a dragged Bb appointment uses as its subject.
 */
namespace TestScheduleTelerik
{
	public class BbItem
	{
		public string BbProperty { get; set; }
	}
}
