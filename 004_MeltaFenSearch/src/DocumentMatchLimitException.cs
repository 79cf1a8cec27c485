/*
 * Index exception whose message reports that matches exceeded the allowed limit.
 */
namespace MeltaFen.Search
{
	[Untestable]
	public class DocumentMatchLimitException : IndexException
	{
		public DocumentMatchLimitException()
			: base("The number of matches exceeded the allowed limit.")
		{
		}
	}
}
