using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace ValbeVan.LicenseManager
{
	/// <summary>
	/// One request to the licence service. The LicenseServiceUrl app setting, when given, replaces
	/// the base address the caller passes.
	/// </summary>
	public class RestService
	{
		private string method;
		private string url;

		private RestService() { }

		public static RestService Create(string method, string baseUrl, string action, string applicationCode, string subscriptionID)
		{
			string configuredUrl = ConfigurationManager.AppSettings["LicenseServiceUrl"];
			if (!string.IsNullOrEmpty(configuredUrl))
			{
				baseUrl = configuredUrl;
			}

			return new RestService()
			{
				method = method,
				url = baseUrl.TrimEnd('/') + "/" + action
					+ "?application_code=" + Uri.EscapeDataString(applicationCode)
					+ "&subscription_id=" + Uri.EscapeDataString(subscriptionID ?? "")
					+ "&machine_name=" + Uri.EscapeDataString(Environment.MachineName)
			};
		}

		/// <summary>
		/// Returns the response body.
		/// </summary>
		public string Execute()
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = method;

			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}
	}
}
