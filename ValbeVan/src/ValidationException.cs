/*
 * Holds one data-validation finding and writes it as a line or block of a report in one of the
 * five file formats. Findings are built from query rows with the column names Create(DataRow)
 * reads, or from six strings. GetHeaderRow gives the text that opens a report. For XML and JSON it
 * opens a root element or array that the caller must close. The JSON blocks from ToString carry no
 * separating commas, so the caller must add them.
 */
using System.Data;

namespace ValbeVan
{
	/// <summary>
	/// Validation Exception.
	/// </summary>
	public class ValidationException
	{
		public string ExceptionCode { get; set; }
		public string ExceptionType { get; set; }
		public string ExceptionObjectClass { get; set; }
		public string ExceptionObject { get; set; }
		public string ExceptionColumns { get; set; }
		public string ExceptionDescription { get; set; }
		private ValidationException() { }

		/// <summary>
		/// The tab, CSV and pipe headers list the six fields in the order ToString writes them; any
		/// other format gives "".
		/// </summary>
		public static string GetHeaderRow(FileFormatEnum format)
		{
			if (format == FileFormatEnum.Tab)
			{
				return "Exception_Code\tException_Type\tException_Object_Class\tException_Object\tException_Columns\tException_Description";
			}
			else if (format == FileFormatEnum.Csv)
			{
				return @"""Exception_Code"", ""Exception_Type"", ""Exception_Object_Class"", ""Exception_Object"", ""Exception_Columns"", ""Exception_Description""";
			}
			else if (format == FileFormatEnum.Pipe)
			{
				return @"Exception_Code|Exception_Type|Exception_Object_Class|Exception_Object|Exception_Columns|Exception_Description";
			}
			else if (format == FileFormatEnum.Xml)
			{
				return @"<?xml version=""1.0"" encoding=""UTF-8""?>
<exceptions>";
			} else if (format == FileFormatEnum.Json)
			{
				return "{\n\t\"exceptions\": [";
			}
			return "";
		}

		public static ValidationException Create(string exceptionCode, string exceptionType, string exceptionObjectClass, string exceptionObject, string exceptionColumns, string exceptionDescription)
		{
			ValidationException ve = new ValidationException();
			ve.ExceptionCode = exceptionCode;
            ve.ExceptionType = exceptionType;
            ve.ExceptionObjectClass = exceptionObjectClass;
            ve.ExceptionObject = exceptionObject;
            ve.ExceptionColumns = exceptionColumns;
            ve.ExceptionDescription = exceptionDescription;
            return ve;
		}

		/// <summary>
		/// Field returns null for a database NULL, so missing values stay null in the finding.
		/// </summary>
		public static ValidationException Create(DataRow dr)
		{
			return ValidationException.Create(
					dr.Field<string>("exception_code"),
					dr.Field<string>("exception_type"),
					dr.Field<string>("exception_object_class"),
					dr.Field<string>("exception_object"),
					dr.Field<string>("exception_columns"),
					dr.Field<string>("exception_description"));
		}

		public string ToString(FileFormatEnum format)
		{
			// This changes the stored ExceptionColumns, turning each \" into "; a NULL column list stays null.
			ExceptionColumns = ExceptionColumns?.Replace(@"\""", @"""");
			if (format == FileFormatEnum.Tab)
			{
				// Only the CSV, JSON and XML forms escape the field values.
				return ExceptionCode + "\t" +
					ExceptionType + "\t" +
					ExceptionObjectClass + "\t" +
					ExceptionObject + "\t" +
					ExceptionColumns + "\t" +
					ExceptionDescription;
			}
			else if (format == FileFormatEnum.Csv)
			{
				// Quotes inside a field are doubled, as CSV requires.
				return $@"""{ExceptionCode.SafeCsv()}"", ""{ExceptionType.SafeCsv()}"", ""{ExceptionObjectClass.SafeCsv()}"", ""{ExceptionObject.SafeCsv()}"", ""{ExceptionColumns.SafeCsv()}"", ""{ExceptionDescription.SafeCsv()}""";
			}
			else if (format == FileFormatEnum.Pipe)
			{
				return $@"{ExceptionCode}|{ExceptionType}|{ExceptionObjectClass}|{ExceptionObject}|{ExceptionColumns}|{ExceptionDescription}";
			}
			else if (format == FileFormatEnum.Json)
			{
				// Each block is indented to sit inside the exceptions array that the JSON header
				// opens; the keys are short names such as obj-class.
				return $@"		{{
			""code"": ""{ExceptionCode.SafeJson()}"",
			""type"": ""{ExceptionType.SafeJson()}"",
			""obj-class"": ""{ExceptionObjectClass.SafeJson()}"",
			""obj"": ""{ExceptionObject.SafeJson()}"",
			""cols"": ""{ExceptionColumns.SafeJson()}"",
			""desc"": ""{ExceptionDescription.SafeJson()}""
		}}";
			}
			else if (format == FileFormatEnum.Xml)
			{
				// Each finding becomes one ex element under the exceptions root that the XML
				// header opens.
				return $@"	<ex>
		<code>{ExceptionCode.SafeXml()}</code>
		<type>{ExceptionType.SafeXml()}</type>
		<obj-class>{ExceptionObjectClass.SafeXml()}</obj-class>
		<obj>{ExceptionObject.SafeXml()}</obj>
		<cols>{ExceptionColumns.SafeXml()}</cols>
		<desc>{ExceptionDescription.SafeXml()}</desc>
	</ex>";
			}
			// A format outside the five named ones gives an empty string.
			return "";
		}

	}//End of class
}//End of namespace
