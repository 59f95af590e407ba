/*
 * Wraps a remote license service and a local license file. Create stores a subscription ID;
 * RegisterLicense and GetLicense each build a GET request from the static application code and
 * that ID, run it, and pass the returned text to CalreNoResultFactory.Parse. LoadLocalLicense
 * reads the license stored locally instead.
 */
using ValbeVan.LicenseManager;

namespace ValbeVan
{
	public class CalreNoApi
	{
		private static string applicationCode = "YOUR_APPLICATION_CODE";

		private RestService restService;

		private string subscriptionID;
		private string tenant;

		public ICalreNoResult RegisterLicense()
		{
			return CalreNoResultFactory.Parse(RestService.Create("GET", "https://api.calreno.example", "registerLicense", applicationCode, this.subscriptionID).Execute());
		}

		public ICalreNoResult GetLicense()
		{
			return CalreNoResultFactory.Parse(RestService.Create("GET", "https://api.calreno.example", "getLicense", applicationCode, subscriptionID).Execute());
		}


		private static License LoadLocalLicense(bool throwExceptions)
		{
			License license = new License();

			//Check the license
			try
			{
				license = License.Load(false);
			}
			catch (System.Exception ex)
			{
				//If no local license the client is not licensed
				if (throwExceptions) { throw ex; }
				// Without rethrowing, a failed load returns the new, unloaded License, so the
				// caller sees no exception.
				return license;
			} //End of try-catch
			return license;
		}

		public static CalreNoApi Create(string subscriptionID)
		{
			return new CalreNoApi() { subscriptionID = subscriptionID };
		}

		private ICalreNoResult Execute()
		{
			return CalreNoResultFactory.Parse(restService.Execute());
		}
	}
}
