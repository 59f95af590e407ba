/*
 * Failure result: the shared result fields plus an error message.
 */
namespace ValbeVan
{
	public class CalreNoError : CalreNoResultFactory
	{
		public string Error { get; set; }

	}
}
