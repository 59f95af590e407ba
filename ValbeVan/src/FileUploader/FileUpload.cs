/*
 * Stores a ConnectionModel as an AES-encrypted file and reads it back. EncryptFileObject
 * serializes the model to JSON and writes it through an AES encryptor to a .con file in a WeldaVik
 * folder under the user's application data directory. It returns 1, or -1 on any failure.
 * DecryptFile opens the same path with a Base64 key and IV and returns the decrypted text, or "-1"
 * on failure. Reading back needs the same name, key and IV used for writing.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;

namespace ValbeVan.FileUploader
{
	public class FileUpload
	{
		private FileUpload() { }


		public static int EncryptFileObject(string filename, string key, string iv, Models.ConnectionModel connectionModel)
		{
			try
			{
				if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\"))
					Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\");

				string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(connectionModel);
				string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\" + filename + ".con";

				if (File.Exists(path))
					File.Delete(path);

				// FileMode.Create replaces any existing file, so each call stores only the latest
				// model.
				using (FileStream fs = new FileStream(path, FileMode.Create))
				{

					using (Aes aes = Aes.Create())
					{
						aes.IV = Convert.FromBase64String(iv);
						aes.Key = Convert.FromBase64String(key);

						using (CryptoStream cs = new CryptoStream(fs, aes.CreateEncryptor(), CryptoStreamMode.Write))
						{
							// Disposing the writer and then the crypto stream writes the final
							// padded block; the file is not complete until these using blocks end.
							using (StreamWriter sw = new StreamWriter(cs))
							{
								sw.WriteLine(jsonString);
							}
						}
					}
				}
				return (1);
			}
			catch (Exception)
			{
				return (-1);
			}
		}
		#region Decryption

		public static string DecryptFile(string fileName, string key, string iv)
		{

			// Create file path.
			string filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\" + fileName + ".con";
			string plaintext = string.Empty;

			try
			{
				using (FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate))
				{

					using (Aes aes = Aes.Create())
					{
						aes.Key = Convert.FromBase64String(key);
						aes.IV = Convert.FromBase64String(iv);

						using (CryptoStream cs = new CryptoStream(fs, aes.CreateDecryptor(), CryptoStreamMode.Read))
						{
							using (StreamReader sw = new StreamReader(cs))
							{
								plaintext = sw.ReadToEnd();
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine($"The decryption failed. {e}");
				// Failures are reported as the text "-1" rather than an exception, so callers must
				// test the returned string.
				return "-1";
			}
			return plaintext;
		}




		#endregion
	}
}
