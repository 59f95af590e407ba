/*
 * Builds the settings a Database run needs. The Snowflake connection string comes from a key/value
 * dictionary (plain JSON, an encrypted profile, or individual values), and the output, logging and
 * check options come from command-line Options. The dictionary factories first apply UpdateConfig,
 * which fills defaults for file names and formats and copies the check flags. They then feed every
 * pair into a SnowflakeDbConnectionStringBuilder while building a log-safe copy of the settings.
 * The values-based Create skips UpdateConfig, so its check flags stay false.
 */
using Newtonsoft.Json;
using Snowflake.Data.Client;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.Json;

namespace ValbeVan
{
    public class DatabaseConfig
    {
        /// <summary>
        /// Holds every connection setting. ConnectionString and Database both read from it, so it
        /// must be assigned before either property is used.
        /// </summary>
        private SnowflakeDbConnectionStringBuilder connBuilder;
        /// <summary>
        /// The connection settings as "KEY=value;" pairs with the password shown as asterisks.
        /// Database.Create writes it to the log.
        /// </summary>
        public string SafeConfigString { get; private set; }
        public string ConnectionString { get { return connBuilder.ConnectionString; } }

        /// <summary>
        /// Reads the "DB" entry of the builder, so it gives a database name only when the settings
        /// contain a DB key.
        /// </summary>
        public string Database { get { return (string)connBuilder["DB"]; } }

        /// <summary>
        /// Path of the connection profile. UpdateConfig sets it to a fixed default file name when
        /// Options gives none.
        /// </summary>
        public string ConnFile { get; set; }
        public string LogFile { get; set; }

        public LoggingLevelEnum LogLevel { get; set; }
        public FileFormatEnum LogFormat { get; set; }
        public FileFormatEnum OutputFormat { get; set; }
        public string OutputFile { get; set; }

        public bool CheckPK { get; set; }
        public bool WarnOnNoPK { get; set; }
        public bool CheckUC { get; set; }
        public bool WarnOnNoUC { get; set; }
        public bool WarnOnNullableUC { get; set; }
        public bool CheckFK { get; set; }
        public bool WarnOnNullableFK { get; set; }
        public bool IgnoreNullsInFK { get; set; }

        private DatabaseConfig() { }

        /// <summary>
        /// Expects the file to hold one flat JSON object with string values. Those pairs become the
        /// connection settings.
        /// </summary>
        public static DatabaseConfig Load(string filename, Options options)
        {
            var json = File.ReadAllText(filename);
            return Create(JsonConvert.DeserializeObject<Dictionary<string, string>>(json), options);
        }

        /// <summary>
        /// Loads encrypted file
        /// </summary>
        /// <param name="fileContent"></param>
        /// <param name="options"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static DatabaseConfig LoadEncrypted(string fileContent, Options options, string key, string iv)
        {
            // Takes the already-read text of the profile, not a path. Key and iv are passed
            // unchanged to the decryption step in CreateFromEncryptedFile.
            return CreateFromEncryptedFile(JsonConvert.DeserializeObject<Dictionary<string, string>>(fileContent), options, key, iv);
        }

        /// <summary>
        /// static factory method to create new object from dictionary
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static DatabaseConfig Create(Dictionary<string, string> dict, Options opts)
        {
            DatabaseConfig dbconfig = null;
            try
            {
                dbconfig = new DatabaseConfig();
                dbconfig.connBuilder = new SnowflakeDbConnectionStringBuilder();
                // Runs first so that ConnFile has a value before the next lines read the file it
                // names.
                UpdateConfig(dbconfig, opts);
                Log.Write(LoggingLevelEnum.Debug, "Begin load database configuration [DatabaseConfig::Create].");
                // Parsing the ConnFile contents here makes Create fail through the catch below
                // when that file is missing or is not a JSON object of string values.
                System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(dbconfig.ConnFile));
                dbconfig.SafeConfigString = "";
                foreach (KeyValuePair<string, string> kv in dict)
                {
                    dbconfig.connBuilder.Add(kv.Key, kv.Value);
                    // The key match ignores case, so "password" and "Password" are both masked.
                    // Other keys keep their original spelling: {account=a1, password=p} gives
                    // "account=a1;PASSWORD=****;".
                    if (kv.Key.ToUpperInvariant() == "PASSWORD")
                    {
                        dbconfig.SafeConfigString += "PASSWORD=****;";
                    } else
                    {
                        dbconfig.SafeConfigString += kv.Key + "=" + kv.Value + ";";
                    }
                }
                Log.Write(LoggingLevelEnum.Debug, "End load database configuration [DatabaseConfig::Create].");
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Could not load database configuration [DatabaseConfig::Create].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                // Failures are logged at Critical level and rethrown, so no partly filled
                // configuration is returned.
                throw ex;
            }

            return dbconfig;
        }


        /// <summary>
        /// static factory method to create new object from dictionary
        /// </summary>
        /// <param name="dict"></param>
        /// <param name="opts"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static DatabaseConfig CreateFromEncryptedFile(Dictionary<string, string> dict, Options opts, string key, string iv)
        {
            DatabaseConfig dbconfig = null;

            try
            {
                dbconfig = new DatabaseConfig();
                dbconfig.connBuilder = new SnowflakeDbConnectionStringBuilder();
                UpdateConfig(dbconfig, opts);
                // Only the file name is kept: DecryptFile looks for the profile in the user's
                // application-data WeldaVik folder, where ConnFile names it.
                string fileName = Path.GetFileName(dbconfig.ConnFile);
                Log.Write(LoggingLevelEnum.Debug, "Begin load database configuration [DatabaseConfig::Create].");
                // Decrypting and parsing the profile here makes the factory fail when the profile
                // cannot be decrypted or is not a JSON object of string values. The connection
                // settings themselves come from dict.
                System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(FileUploader.FileUpload.DecryptFile(fileName, key, iv));
                dbconfig.SafeConfigString = "";
                foreach (KeyValuePair<string, string> kv in dict)
                {
                    dbconfig.connBuilder.Add(kv.Key, kv.Value);
                    // Masks the password the same way as Create: the key comparison ignores case,
                    // and every other pair is copied as written.
                    if (kv.Key.ToUpperInvariant() == "PASSWORD")
                    {
                        dbconfig.SafeConfigString += "PASSWORD=****;";
                    }
                    else
                    {
                        dbconfig.SafeConfigString += kv.Key + "=" + kv.Value + ";";
                    }
                }
                Log.Write(LoggingLevelEnum.Debug, "End load database configuration [DatabaseConfig::Create].");
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Could not load database configuration [DatabaseConfig::Create].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                throw ex;
            }

            return dbconfig;
        }

        /// <summary>
        /// static factory method to create new object from values
        /// </summary>
        /// <param name="host"></param>
        /// <param name="account"></param>
        /// <param name="warehouse"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="database"></param>
        /// <param name="schema"></param>
        /// <returns></returns>
        public static DatabaseConfig Create (string host, string account, string warehouse, string user, string password, string database, string schema)
        {
            // UpdateConfig is not called in this factory, so file names, formats and all check
            // flags keep their defaults. With every flag false, Validate runs only the progress
            // loop and adds no findings.
            DatabaseConfig dbconfig = new DatabaseConfig();
            try
            {
                Log.Write(LoggingLevelEnum.Debug, "Begin load database configuration [DatabaseConfig::Create].");
                dbconfig.connBuilder = new SnowflakeDbConnectionStringBuilder();
                dbconfig.connBuilder.Add("HOST", host);
                dbconfig.connBuilder.Add("ACCOUNT", account);
                dbconfig.connBuilder.Add("WAREHOUSE", warehouse);
                dbconfig.connBuilder.Add("USER", user);
                dbconfig.connBuilder.Add("PASSWORD", password);
                dbconfig.connBuilder.Add("DB", database);
                dbconfig.connBuilder.Add("SCHEMA", schema);
                // The authenticator and connection timeout are fixed here and cannot be chosen by
                // the caller.
                dbconfig.connBuilder.Add("AUTHENTICATOR", "SNOWFLAKE");
                dbconfig.connBuilder.Add("CONNECTION_TIMEOUT", "15");
                // This text labels the database as DATABASE, although the builder stores it under
                // the DB key.
                dbconfig.SafeConfigString = 
                    "HOST=" + host + ";" +
                    "ACCOUNT=" + account + ";" +
                    "WAREHOUSE=" + warehouse + ";" +
                    "USER=" + user + ";" +
                    "PASSWORD=****;" +
                    "DATABASE=" + database + ";" +
                    "SCHEMA=" + schema + ";";
                Log.Write(LoggingLevelEnum.Debug, "End load database configuration [DatabaseConfig::Create].");
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Could not load database configuration [DatabaseConfig::Create].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                throw ex;
            }


            return dbconfig;
        }

        /// <summary>
        /// Writes defaults back into opts for the logging level and both file formats, so the
        /// caller's Options object is changed too.
        /// </summary>
        private static void UpdateConfig(DatabaseConfig config, Options opts)
        {
            /* CONN-FILE */
            if (opts.ConnFile == null || opts.ConnFile == "")
            {
                // Used when no connection file is given. The name is relative, so it resolves
                // against the current directory, except in the encrypted path, which keeps only
                // the file name.
                config.ConnFile = "gardetra-connection.con";
            }
            else
            {
                config.ConnFile = opts.ConnFile;
            }

            /* LOG-FILE */
            if (opts.LogFile == null || opts.LogFile == "")
            {
                // The {$datetime} token is kept literally in the name here.
                config.LogFile = "gardetra-{$datetime}.log";
            }
            else
            {
                config.LogFile = opts.LogFile;
            }

            /* LOGGING LEVEL */
            if (opts.loggingLevel == null || opts.loggingLevel == "")
            {
                opts.loggingLevel = "INFO";
            }
            // An empty or null level becomes "INFO" before parsing, so Extensions.Parse always
            // receives a value.
            config.LogLevel = Extensions.Parse(opts.loggingLevel);


            /* LOG FILE FORMAT */
            if (opts.logFileFormat == null || opts.logFileFormat == "")
            {
                opts.logFileFormat = "CSV";
            }
            config.LogFormat = Extensions.Parse(opts.logFileFormat, true);

            
            /* OUTPUT FILE FORMAT */
            if (opts.outputFileFormat == null || opts.outputFileFormat == "")
            {
                opts.outputFileFormat = "CSV";
            }
            config.OutputFormat = Extensions.Parse(opts.outputFileFormat, true);


            /* OUTPUT FILE NAME */
            if (opts.OutputFile == null || opts.OutputFile == "")
            {
                config.OutputFile = "gardetra-{$datetime}";
                // The extension follows the output format: Csv gives .csv, Json .json, Pipe and
                // Tab .txt, Xml .xml, and any other value adds none.
                switch (config.OutputFormat)
                {
                    case FileFormatEnum.Csv:
                        config.OutputFile += ".csv";
                        break;
                    case FileFormatEnum.Json:
                        config.OutputFile += ".json";
                        break;
                    case FileFormatEnum.Pipe:
                    case FileFormatEnum.Tab:
                        config.OutputFile += ".txt";
                        break;
                    case FileFormatEnum.Xml:
                        config.OutputFile += ".xml";
                        break;
                    default:
                        break;
                }
            } 
            else
            {
                // A name given in Options is used exactly as written, with no extension added to
                // match the format.
                config.OutputFile = opts.OutputFile;
            }


            /* CHECK FLAGS */
            config.CheckPK = opts.CheckPK;
            // The check flags are copied one-to-one from Options. Database.Validate reads these to
            // decide which queries and per-table checks run.
            config.WarnOnNoPK = opts.WarnOnNoPK;
            config.CheckUC = opts.CheckUC;
            config.WarnOnNoUC = opts.WarnOnNoUC;
            config.WarnOnNullableUC = opts.WarnOnNullableUC;
            config.CheckFK = opts.CheckFK;
            config.WarnOnNullableFK = opts.WarnOnNullableFK;
            config.IgnoreNullsInFK = opts.IgnoreNullsInFK;
        }
    }
}
