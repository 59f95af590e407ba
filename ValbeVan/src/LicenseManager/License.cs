using System;
using System.IO;

namespace ValbeVan.LicenseManager
{
	/// <summary>
	/// The registered subscription, kept in a file under the user's application data.
	/// </summary>
	public class License
	{
		private static readonly string LicenseFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValbeVan", "license.json");

		public string SubscriptionID { get; set; }

		/// <summary>
		/// When throwExceptions is false, a missing or unreadable file gives an empty License.
		/// </summary>
		public static License Load(bool throwExceptions)
		{
			try
			{
				return System.Text.Json.JsonSerializer.Deserialize<License>(File.ReadAllText(LicenseFile));
			}
			catch (Exception)
			{
				if (throwExceptions) { throw; }
				return new License();
			}
		}

		/// <summary>
		/// Registers the subscription with the licence service and keeps it only when the service
		/// accepts it.
		/// </summary>
		public static ICalreNoResult ChangeLicense(string subscriptionID)
		{
			ICalreNoResult result = CalreNoApi.Create(subscriptionID).RegisterLicense();
			if (!result.ErrorOccurred)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(LicenseFile));
				File.WriteAllText(LicenseFile, System.Text.Json.JsonSerializer.Serialize(new License() { SubscriptionID = subscriptionID }));
			}
			return result;
		}
	}
}
