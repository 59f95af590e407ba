/*
 * Extension helpers used across the program. They read named JSON properties and fall back to
 * defaults when a property is absent. They also map command, logging-level and file-format enums
 * to and from their text names, expand filename templates, and do case-insensitive replace and
 * membership tests. Others join strings, test whether a time lies between two bounds, and escape
 * text for XML, JSON and CSV output. The logging-level and file-format converters throw on values
 * they do not know, while the command converters fall back to Unknown or "unknown".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ValbeVan
{
    public static class Extensions
    {
        /// <summary>
        /// A missing property gives 0. A present one must be a JSON number that fits in an int,
        /// because GetInt32 is called on it directly.
        /// </summary>
        public static int GetSafeJsonInt(this System.Text.Json.JsonElement element, string name)
        {
            System.Text.Json.JsonElement result;

            if (element.TryGetProperty(name, out result))
            {
                return result.GetInt32();
            }

            return 0;
        }
        /// <summary>
        /// A missing property gives "". A present one is read with GetString, which returns null
        /// for a JSON null and throws for a value that is not a string.
        /// </summary>
        public static string GetSafeJsonString(this System.Text.Json.JsonElement element, string name)
        {
            System.Text.Json.JsonElement result;

            if (element.TryGetProperty(name, out result))
            {
                return result.GetString();
            }

            return "";
        }

        /// <summary>
        /// The value is read with GetString, so it must be a JSON string. "yes", "true" or "1" in
        /// any case give true, so "Yes" counts. Every other string, and a missing property, give
        /// false.
        /// </summary>
        public static bool GetSafeJsonBool(this System.Text.Json.JsonElement element, string name)
        {
            System.Text.Json.JsonElement result;

            if (element.TryGetProperty(name, out result))
            {
                string s = result.GetString().ToUpper();

                if (s == "YES" || s == "TRUE" || s == "1")
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// A missing property and text that DateTime.TryParse rejects both give DateTime.MinValue,
        /// so callers cannot tell the two apart.
        /// </summary>
        public static DateTime GetSafeJsonDateTime(this System.Text.Json.JsonElement element, string name)
        {
            System.Text.Json.JsonElement result;

            if (element.TryGetProperty(name, out result))
            {
                DateTime dt;

                if (DateTime.TryParse(result.GetString(), out dt))
                {
                    return dt;
                }

                return DateTime.MinValue;
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Linear scan that stops at the first command with a matching code; an empty list gives
        /// false.
        /// </summary>
        public static bool ContainsCommand(this List<Command> commands, CommandEnum commandCode)
        {
            foreach (Command cmd in commands)
            {
                if (cmd.CommandCode == commandCode)
                {
                    return true;
                }
            }
            return false;
        }

        public static CommandEnum ParseCommand(this string command)
        {
            // The null-conditional call makes a null command fall to default, so null gives
            // Unknown instead of throwing. Case is ignored, so "Check" gives Check.
            switch (command?.ToLowerInvariant())
            {
                case "connect":
                    return CommandEnum.Connect;
                case "check":
                    return CommandEnum.Check;
                case "output":
                    return CommandEnum.Output;
                case "license":
                    return CommandEnum.License;
                case "log":
                    return CommandEnum.Log;
                case "help":
                    return CommandEnum.Help;
                case "version":
                    return CommandEnum.Version;
                default:
                    return CommandEnum.Unknown;
            }
        }

        /// <summary>
        /// Returns the lower-case name of each named command and "unknown" for anything else. A
        /// call written command.ToString() binds to Enum.ToString and gives "Connect". This mapping
        /// applies only when called as Extensions.ToString(command).
        /// </summary>
        public static String ToString(this CommandEnum command)
        {
            switch (command)
            {
                case CommandEnum.Connect:
                    return "connect";
                case CommandEnum.Check:
                    return "check";
                case CommandEnum.Output:
                    return "output";
                case CommandEnum.License:
                    return "license";
                case CommandEnum.Log:
                    return "log";
                case CommandEnum.Help:
                    return "help";
                case CommandEnum.Version:
                    return "version";
                default:
                    return "unknown";
            }
        }

        // Populates variables in the file name template.
        //
        public static String PopulateFilenameTemplate(this String template)
        {
            // Placeholders are matched ignoring case. Each one's value is computed once, so every
            // {$guid} in a template shares one GUID, while {$uuid} gets a different one.
            // DateTime.Now is read again for each placeholder. The plain {$datetime} and {$time}
            // forms cannot consume the :24h or :12h forms, because they end in a closing brace.
            // For example, "log_{$date}.csv" becomes "log_" plus eight yyyyMMdd digits plus
            // ".csv".
            return template
                .Replace("{$datetime}", DateTime.Now.ToString("yyyyMMdd_HHmmss"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$datetime:24h}", DateTime.Now.ToString("yyyyMMdd_HHmmss"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$datetime:12h}", DateTime.Now.ToString("yyyyMMdd_hhmmsst"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$date}", DateTime.Now.ToString("yyyyMMdd"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$time}", DateTime.Now.ToString("HHmmss"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$time:24h}", DateTime.Now.ToString("HHmmss"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$time:12h}", DateTime.Now.ToString("hhmmsst"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$guid}", Guid.NewGuid().ToString("D"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$uuid}", Guid.NewGuid().ToString("D"), StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$machine}", Environment.MachineName, StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$user}", Environment.UserName, StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$domain}", Environment.UserDomainName, StringComparison.InvariantCultureIgnoreCase)
                .Replace("{$userdir}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile))
                .Replace("{$appdata}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData))
                ;
        }

        // Case insensitive check whether contained in a list of passed in values.
        //
        public static bool In(this string s, params string[] v)
        {
            // An empty list gives false. s must not be null, and neither may any value checked
            // before a match. For example, "Csv".In("json", "csv") is true.
            bool result = false;

            foreach (string s2 in v)
            {
                if (s.ToLowerInvariant() == s2.ToLowerInvariant())
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public static string StringList(this string[] s)
        {
            // Joins the items with ", " and adds no trailing separator: {"a","b","c"} gives "a, b,
            // c", and an empty array gives "".
            string result = "";
            bool first = true;

            foreach (var item in s)
            {
                if (!first)
                {
                    result += ", ";
                }
                result += item;
                first = false;
            }

            return result;
        }

        // Returns whether a time is between two boundary times, inclusively.
        //
        public static bool Between(this DateTime dateTime, DateTime? lowerBound, DateTime? upperBound)
        {
            // A missing bound gives false rather than leaving that side open; a time equal to
            // either bound counts as inside.
            if (lowerBound == null || upperBound == null)
            {
                return false;
            }

            if ((dateTime >= lowerBound) && (dateTime <= upperBound))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps the first entry for a key; a later call with the same key is ignored, not merged
        /// or overwritten.
        /// </summary>
        public static void TryAdd(this SortedList<string, List<string>> list, string key, List<string> entry)
        {
            if (!list.ContainsKey(key))
            {
                list.Add(key, entry);
            }
        }

        /// <summary>
        /// Returns a new string in which all occurrences of a specified string are replaced by another 
        // specified string, using the provided comparison type. Similar to String.Replace() 
        // but supports specifying the comparison type.
        /// </summary>
        public static string Replace(this string s, string oldValue, string newValue, StringComparison comparisonType)
        {
            if (s == null)
                return null;

            // An empty oldValue would match at every position and never advance, so the string is
            // returned unchanged.
            if (String.IsNullOrEmpty(oldValue))
                return s;

            // The capacity is only a starting size, capped at 4096; the builder grows as needed.
            StringBuilder result = new StringBuilder(Math.Min(4096, s.Length));
            int pos = 0;

            while (true)
            {
                int i = s.IndexOf(oldValue, pos, comparisonType);

                if (i < 0)
                    break;

                result.Append(s, pos, i - pos);
                result.Append(newValue);

                // The search resumes after the match, so text added from newValue is never
                // rescanned. Replacing "a" with "aa" in "aa" gives "aaaa" in one pass.
                pos = i + oldValue.Length;
            }

            // Copies the tail after the last match, or the whole string when nothing matched.
            result.Append(s, pos, s.Length - pos);

            return result.ToString();
        }

        public static string SafeXml(this string s)
        {
            // The ampersand is escaped first, so the & inside entities added afterwards is not
            // escaped again. A null s gives null through the whole chain.
            return s?.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        public static string SafeJson(this string s)
        {
            // Backslashes first, so the quote escapes added next are not doubled; control
            // characters, which JSON does not allow raw in a string, become \u escapes.
            return s == null ? null : System.Text.RegularExpressions.Regex.Replace(s.Replace("\\", "\\\\").Replace("\"", "\\\""),
                @"[\x00-\x1f]", m => "\\u" + ((int)m.Value[0]).ToString("x4"));
        }

        /// <summary>
        /// Doubles each quote, so say "hi" becomes say ""hi"". The caller adds the surrounding
        /// quotes; null stays null.
        /// </summary>
        public static string SafeCsv(this string s)
        {
            return s?.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Throws for any number outside the six named levels. A call written level.ToString()
        /// binds to Enum.ToString instead of this mapping.
        /// </summary>
        public static string ToString(this LoggingLevelEnum level)
        {
            string result = "";

            switch (level)
            {
                case LoggingLevelEnum.Critical:
                    result = "CRITICAL";
                    break;
                case LoggingLevelEnum.Debug:
                    result = "DEBUG";
                    break;
                case LoggingLevelEnum.Error:
                    result = "ERROR";
                    break;
                case LoggingLevelEnum.Info:
                    result = "INFO";
                    break;
                case LoggingLevelEnum.None:
                    result = "NONE";
                    break;
                case LoggingLevelEnum.Warning:
                    result = "WARNING";
                    break;
                default:
                    throw new Exception("Invalid logging level specified.");
            }

            return result;
        }

        public static LoggingLevelEnum Parse(this string level)
        {
            // Every case sets the result and the default throws, so Info comes back only for the
            // text "info". Case is ignored, and a null level throws.
            LoggingLevelEnum result = LoggingLevelEnum.Info;

            switch (level.ToUpperInvariant())
            {
                case "CRITICAL":
                    result = LoggingLevelEnum.Critical;
                    break;
                case "DEBUG":
                    result = LoggingLevelEnum.Debug;
                    break;
                case "ERROR":
                    result = LoggingLevelEnum.Error;
                    break;
                case "INFO":
                    result = LoggingLevelEnum.Info;
                    break;
                case "NONE":
                    result = LoggingLevelEnum.None;
                    break;
                case "WARNING":
                    result = LoggingLevelEnum.Warning;
                    break;
                default:
                    throw new Exception("Invalid logging level specified.");
            }

            return result;
        }
        /// <summary>
        /// Throws for any value outside the five named formats. A call written format.ToString()
        /// binds to Enum.ToString instead.
        /// </summary>
        public static string ToString(this FileFormatEnum format)
        {
            string result = "CSV";

            switch (format)
            {
                case FileFormatEnum.Csv:
                    result = "CSV";
                    break;
                case FileFormatEnum.Json:
                    result = "JSON";
                    break;
                case FileFormatEnum.Pipe:
                    result = "PIPE";
                    break;
                case FileFormatEnum.Tab:
                    result = "TAB";
                    break;
                case FileFormatEnum.Xml:
                    result = "XML";
                    break;
                default:
                    throw new Exception("Invalid file format specified.");
            }
            return result;
        }

        public static FileFormatEnum Parse(this string format, bool f)
        {
            // Called with any bool, so "json".Parse(true) gives Json; the one-argument Parse maps
            // logging levels. Case is ignored, and unknown text throws.
            FileFormatEnum result = FileFormatEnum.Csv;

            switch (format.ToUpperInvariant())
            {
                case "CSV":
                    result = FileFormatEnum.Csv;
                    break;
                case "JSON":
                    result = FileFormatEnum.Json;
                    break;
                case "PIPE":
                    result = FileFormatEnum.Pipe;
                    break;
                case "TAB":
                    result = FileFormatEnum.Tab;
                    break;
                case "XML":
                    result = FileFormatEnum.Xml;
                    break;
                default:
                    throw new Exception("Invalid file format specified.");
            }

            return result;
        }
    }
}
