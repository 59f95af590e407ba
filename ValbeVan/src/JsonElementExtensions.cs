/*
 * Global-namespace JSON readers with the same names as those in ValbeVan.Extensions, but with
 * different defaults. A missing or unparsable integer gives -1, and a JSON null string gives "". A
 * boolean is true only when its text is "true" in any case, so both JSON true and the string
 * "true" count. Extension lookup searches namespace ValbeVan first, so code in ValbeVan binds to
 * the other versions.
 */
using System;
using System.Text.Json;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ValbeVan")]
internal static class Extensions
{
	public static string GetSafeJsonString(this JsonElement json, string name)
	{
		String retVal;
		if (json.TryGetProperty(name, out JsonElement val))
		{
			retVal = val.GetString();
			if (retVal == null)
			{
				retVal = "";
			}
			return retVal;
		}
		else { return ""; }
	}

	public static bool GetSafeJsonBool(this JsonElement json, string name)
	{
		if (json.TryGetProperty(name, out JsonElement val))
		{
			return (val.ToString().ToUpper() == "TRUE");
		}
		else { return false; }
	}

	public static int GetSafeJsonInt(this JsonElement json, string name)
	{
		if (json.TryGetProperty(name, out JsonElement val))
		{
			// ToString gives the raw text of a number or the value of a string, so both 12 and
			// "12" parse to 12.
			if (Int32.TryParse(val.ToString(), out int retVal)) { return retVal; }
			return -1;
		}
		else { return -1;  }
		
	}

	public static DateTime GetSafeJsonDateTime(this JsonElement json, string name)
	{
		if (json.TryGetProperty(name, out JsonElement val))
		{
			if (DateTime.TryParse(val.ToString(), out DateTime retVal)) { return retVal; }
			return DateTime.MinValue;
		}
		else { return DateTime.MinValue; }
	}

}
