/*
 * Fields common to both success and error results from the license service.
 */
namespace ValbeVan
{
	public interface ICalreNoResult
    {
		bool ErrorOccurred { get; set; }
		string ResponseCode { get; set; }
		string Request { get; set; }
		string Action { get; set; }

	}
}
