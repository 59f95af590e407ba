/*
 * Connection settings, password included, that FileUpload.EncryptFileObject serializes to JSON
 * before encrypting them.
 */
namespace ValbeVan.Models
{
	public class ConnectionModel
	{
		public string User { get; set; }

		public string Host { get; set; }

		public string Account { get; set; }

		public string Warehouse { get; set; }

		public string DB { get; set; }

		public string Schema { get; set; }

		public string Password { get; set; }

		public string Authenticator { get; set; }
	}
}
