/*
 * Keeps process-wide logging settings, appends formatted log lines to a file, gathers run options
 * from parsed commands or a JSON file, and fills a DataSet with database metadata. An Options
 * built by either Load overload can be passed to Log.Config, which copies its log level, format
 * and file into the static Log fields. Every later public Log.Write reopens that file in append
 * mode and writes a header before its first line. Log.End must be called once after the last
 * message when the format is JSON, to close the array. QuickCache.Load and LoadInParallel each run
 * six metadata queries into a fresh QuickCache whose tables are named Schemas, Tables,
 * PrimaryKeys, UniqueConstraints, ForeignKeys and Columns, and list-building code looks those
 * tables up by name.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.IO;

/**
 * Schema Deployment Test - Log
 * Handles logging options, such as logging level and file options.
 */
namespace ValbeVan
{
    /// <summary>Static Log contains the options for logging to the console and to a log file.</summary>
    public static class Log
    {
        // // // // LOGGING OUTPUT

        // logging level per LoggingLevelEnum
        static LoggingLevelEnum loggingLevel = LoggingLevelEnum.None;

        // format of the logging file
        static FileFormatEnum loggingFormat = FileFormatEnum.Csv;

        // log file directory
        static string outputDirectory  = ".";

        // log file name properly delimited by operating system
        static string logFile = "{$appdata}\\sdi-{$Datetime}.log";

        // log file name, without path
        static string outputFilename = "";

        // has a logging file been created?
        static bool loggingStarted = false;

        // counter of line numbers
        static int lineNumber = 0;

        /**
         * Config:  sets the logging options
         */
        public static void Config( Options opts )
        {
            // Level and format are copied even when logging is off, so the getters and Write see
            // them at once.
            Log.loggingLevel = opts.LogLevel;
            Log.loggingFormat = opts.LogFormat;
            
            // With logging off, the directory and file name keep their earlier values and
            // opts.LogFile is left as given.
            if( Log.loggingLevel == LoggingLevelEnum.None )
                return;

            // confirm we have a file and location, defaulting if necessary
            if( (opts.LogFile == null) || (opts.LogFile.Trim() == "" ))
                opts.LogFile = "{$appdata}\\sdi-log.txt".PopulateFilenameTemplate();
            else
                opts.LogFile = opts.LogFile.PopulateFilenameTemplate();

            // Splits the filled-in path into the two parts SetOutputFilename later joins. For
            // example, "out/run.log" gives directory "out" and name "run.log". A bare "run.log"
            // gives an empty directory, which becomes "." so the file lands in the working
            // directory.
            Log.outputDirectory = System.IO.Path.GetDirectoryName( opts.LogFile );
            if( Log.outputDirectory == null || Log.outputDirectory == "" ) Log.outputDirectory = ".";

            // The name part is taken as is, and no extension is added here, unlike
            // SetOutputFilenameTemplate.
            Log.outputFilename = System.IO.Path.GetFileName( opts.LogFile );
        }
        

        /**
         * SetLoggingLevel:  set the input output level
         */
        public static void SetLoggingLevel( LoggingLevelEnum level )
        {
            // Write reads the level on every call, so a change applies to the next message, and
            // setting None stops output without touching the file.
            Log.loggingLevel = level;
        }

        /**
         * GetLoggingLevel:  get the current vslue of level
         */
        public static LoggingLevelEnum GetLoggingLevel()
        {
            return Log.loggingLevel;
        }

        /**
         * SetLoggingFormat:  sets the output logging format
         */
        public static void SetLoggingFormat( FileFormatEnum format )
        {
            // The header is written only while lineNumber is 0, so changing the format after the
            // first message leaves the old header above lines in the new layout.
            Log.loggingFormat = format;
        }

        /**
         * SetOutputDirectory:  sets the directory for output
         */
        public static void SetOutputDirectory( string dir )
        {
            // Only SetOutputFilename reads this, and Write calls it only before the log file is
            // started, so a directory set after the first message does not move the file in use.
            Log.outputDirectory = dir.PopulateFilenameTemplate();
        }

        /**
         * SetOutputFilenameTemplate:  sets the template for the output filename, can include location
         */
        public static void SetOutputFilenameTemplate( string file )
        {
            // The name is checked for ".csv" anywhere and case-sensitively: "run" becomes
            // "run.csv", "run.log" becomes "run.log.csv", and "a.csv.bak" is kept as is.
            Log.outputFilename = file.PopulateFilenameTemplate();
            
            // must have extension
            if( !file.PopulateFilenameTemplate().Contains(".csv") )
                Log.outputFilename += ".csv";
        }

        /**
         * SetOutputFilename:  internal use to create the filename as needed.
         */
        public static void SetOutputFilename()
        {
            // Joins the stored directory and name into the full path kept in logFile. Config and
            // the field's initial value leave a non-empty directory, so the Personal-folder
            // fallback below applies only after SetOutputDirectory stores an empty value.
            string f = System.IO.Path.Combine( Log.outputDirectory, Log.outputFilename );
            if( String.IsNullOrEmpty(Log.outputDirectory) )
                f = System.IO.Path.Combine( System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), Log.outputFilename );

            // Every public Write and End opens this path in append mode, so an existing file of
            // the same name is extended rather than replaced.
            Log.logFile = f;
        }

        /**
         * Write( StreamWriter, LoggingLevelEnum, String )
         * Internal function to write the log out to a stream. 
         */
        private static void Write( StreamWriter sw, LoggingLevelEnum level, string message )
        {
            // output the header when no lines have been written yet
            // The level name is what appears in the TYPE column, for example "Debug".
            string type = level.ToString();

            if( Log.lineNumber > 0 )
            {
                // Each format writes the number, a timestamp with milliseconds, the level name and
                // the message. Only CSV, XML and JSON pass the message through their escaping
                // helpers, while Tab and Pipe write it unchanged.
                if( Log.loggingFormat == FileFormatEnum.Tab )
                    sw.WriteLine( String.Format( "{0}\t{1:yyyy-MM-dd HH:mm:ss.fff}\t{2}\t{3}", Log.lineNumber, DateTime.Now, type, message ) );
                else if( Log.loggingFormat == FileFormatEnum.Csv )
                    sw.WriteLine( String.Format( "\"{0}\", \"{1:yyyy-MM-dd HH:mm:ss.fff}\", \"{2}\", \"{3}\"", Log.lineNumber, DateTime.Now, type, message.SafeCsv() ) );
                else if( Log.loggingFormat == FileFormatEnum.Pipe )
                    sw.WriteLine( String.Format( "{0}|{1:yyyy-MM-dd HH:mm:ss.fff}|{2}|{3}", Log.lineNumber, DateTime.Now, type, message ) );
                else if( Log.loggingFormat == FileFormatEnum.Xml )
                    sw.WriteLine( String.Format( "<line>\n\t<num>{0}</num>\n\t<time>{1:yyyy-MM-ddTHH:mm:ss.fff}</time>\n\t<type>{2}</type>\n\t<msg>{3}</msg>\n</line>", Log.lineNumber, DateTime.Now, type, message.SafeXml() ) );
                else if( Log.loggingFormat == FileFormatEnum.Json )
                {
                    string lineFeed = ((Log.lineNumber > 1) ? "\t,\n\t" : "\t");
                    sw.WriteLine( String.Format( "{0}{{\n\t\t\"num\": {1}, \n\t\t\"time\":\"{2:yyyy-MM-ddTHH:mm:ss.fff}\", \n\t\t\"type\": \"{3}\", \n\t\t\"msg\": \"{4}\"\n\t}}", lineFeed, Log.lineNumber, DateTime.Now, type, message.SafeJson() ) );
                }
            }
            else
            {
                // Writes one header row per format. XML writes no header, and JSON writes only the
                // opening bracket that End later matches with "]".
                if( Log.loggingFormat == FileFormatEnum.Tab )
                    sw.WriteLine( String.Format("LINE\tTIME\tTYPE\tMESSAGE"));
                else if( Log.loggingFormat == FileFormatEnum.Csv )
                    sw.WriteLine( String.Format("\"LINE\", \"TIME\", \"TYPE\", \"MESSAGE\""));
                else if( Log.loggingFormat == FileFormatEnum.Pipe )
                    sw.WriteLine( String.Format("LINE|TIME|TYPE|MESSAGE"));
                else if( Log.loggingFormat == FileFormatEnum.Json )
                    sw.WriteLine( String.Format("[\t"));
            }
            // The header call is counted too, which is why the first message is numbered 1.
            Log.lineNumber++;
        }

        /**
         * End()
         * Closes the Json array
         */
        public static void End()
        {
            // Only JSON needs a closing token, and only once a log file has been started. Every
            // other format ends after its last line.
            if( Log.loggingFormat == FileFormatEnum.Json && Log.loggingStarted )
            {
                // Appends to the same file Write used. Calling End before any message writes
                // nothing, because loggingStarted guards the block, while each call after logging
                // started appends another "]".
                using (StreamWriter sw = new StreamWriter( Log.logFile, true ))
                {
                    if( Log.loggingStarted && Log.lineNumber > 0 )
                        sw.WriteLine("]");
                    sw.Flush();
                }
            }
        }

        /**
         * Write( LoggingLevelEnum, String )
         * Write to the log file to capture the message.
         */
        public static void Write( LoggingLevelEnum level, string message )
        {
            // exit if the message level is below the logging level, or logging is off
            if( level < loggingLevel || loggingLevel == LoggingLevelEnum.None )
                return;

            // confirm we have file and location setup, allowing for tokens as needed
            if( Log.loggingStarted == false )
            {
                // Builds logFile from the directory and name only before the first file write.
                // Because loggingStarted is never reset, every later message in the process goes
                // to that same path.
                Log.SetOutputFilename();
            }

            // open the file, write to it, close the file
            using (StreamWriter sw = new StreamWriter( Log.logFile, true ))
            {
                // write a header if this is the first message in the log
                if( Log.loggingStarted == false )
                {
                    // The header pass ignores the message, so null is passed, and it uses the same
                    // writer so the header and first line are written in one open of the file.
                    Log.Write( sw, level, null );
                    // The flag is set only after the header is written, so an exception during
                    // that write leaves it false and the next Write tries the header again.
                    Log.loggingStarted = true;
                }

                // The message uses the numbering and format current at this moment.
                Log.Write( sw, level, message );
                // Each message costs one open, flush and close of the file.
                sw.Flush();
            }
        }
    }

    // define a single line output to impact only running one command and potentially the
    // environment settings.  
    /**
     * Options:  contains all the values that might have been set on the command line
     */
    public class Options
    {
        /// <summary>
        /// Holds the path from CONNECT --FILE, and stays null unless a command or the JSON file
        /// sets it.
        /// </summary>
        [JsonPropertyName("conn-file")]
        public string ConnFile { get; set; } = null;

        // check types

        [JsonPropertyName("check-pk-flag")]
        public bool CheckPK { get; set; } = true;
        /// <summary>
        /// IgnorePK, IgnoreUC and IgnoreFK store nothing of their own: each reads and writes the
        /// negation of its Check flag, so IgnorePK = true is the same as CheckPK = false. They have
        /// no JsonIgnore attribute, so Save also writes them under their C# names.
        /// </summary>
        public bool IgnorePK
        {
            get { return !CheckPK; }
            set { CheckPK = !value; }
        }

        /// <summary>
        /// Cleared by CHECK --IGNORE uc.
        /// </summary>
        [JsonPropertyName("check-uc-flag")]
        public bool CheckUC { get; set; } = true;
        public bool IgnoreUC
        {
            get { return !CheckUC; }
            set { CheckUC = !value; }
        }


        /// <summary>
        /// Cleared by CHECK --IGNORE fk.
        /// </summary>
        [JsonPropertyName("check-fk-flag")]
        public bool CheckFK { get; set; } = true;
        public bool IgnoreFK
        {
            get { return !CheckFK; }
            set { CheckFK = !value; }
        }



        // reverse check values

        [JsonPropertyName("warn-no-pk-flag")]
        public bool WarnOnNoPK { get; set; } = false;
        /// <summary>
        /// Raised by CHECK --MISSING uc, as WarnOnNoPK is by --MISSING pk; there is no missing-FK
        /// flag.
        /// </summary>
        [JsonPropertyName("warn-no-uc-flag")]
        public bool WarnOnNoUC { get; set; } = false;

        /// <summary>
        /// Raised by CHECK --WARN uc.
        /// </summary>
        [JsonPropertyName("warn-nullable-uc-flag")]
        public bool WarnOnNullableUC { get; set; } = false;

        /// <summary>
        /// Raised by CHECK --NULL-IGNORE, which reads no values.
        /// </summary>
        [JsonPropertyName("ignore-null-fk-flag")]
        public bool IgnoreNullsInFK { get; set; } = false;

        /// <summary>
        /// Raised by CHECK --WARN fk.
        /// </summary>
        [JsonPropertyName("warn-nullable-fk-flag")]
        public bool WarnOnNullableFK { get; set; } = false;



        // log file

        [JsonPropertyName("log-file")]
        public string LogFile { get; set; } = null;

        /// <summary>
        /// The enum itself is kept out of the JSON; Save and Load(string) carry it through the text
        /// property logFileFormat under "log-format".
        /// </summary>
        [JsonIgnore]
        public FileFormatEnum LogFormat { get; set; } = FileFormatEnum.Tab;

        /// <summary>
        /// Text view of LogFormat: the getter gives the enum name, and the setter parses with the
        /// overload whose result is a FileFormatEnum, the one taking true as its second argument.
        /// </summary>
        [JsonPropertyName("log-format")]
        public string logFileFormat
        {
            get { return this.LogFormat.ToString(); }
            set { this.LogFormat = ValbeVan.Extensions.Parse( value, true ); }
        }

        /// <summary>
        /// Text view of LogLevel, saved as "logging-level". Its setter uses the one-argument Parse
        /// overload, whose result is a LoggingLevelEnum.
        /// </summary>
        [JsonPropertyName("logging-level")]
        public string loggingLevel
        {
            get { return this.LogLevel.ToString(); }
            set { this.LogLevel = ValbeVan.Extensions.Parse( value ); }
        }

        /// <summary>
        /// No initializer, so it holds the enum's zero value until a LOG --LEVEL option or the JSON
        /// file sets it.
        /// </summary>
        [JsonIgnore]
        public LoggingLevelEnum LogLevel { get; set; }


        // output file

        [JsonIgnore]
        public string OutputFile { get; set; } = null;

        /// <summary>
        /// Set by OUTPUT --FORMAT, and defaults to Tab like LogFormat.
        /// </summary>
        [JsonIgnore]
        public FileFormatEnum OutputFormat { get; set; } = FileFormatEnum.Tab;

        /// <summary>
        /// Unlike logFileFormat, this text view is marked JsonIgnore, as are OutputFile and
        /// OutputFormat. Save therefore writes neither the output file nor its format, and
        /// Load(string) leaves them at null and Tab.
        /// </summary>
        [JsonIgnore]
        public string outputFileFormat
        {
            get { return this.OutputFormat.ToString(); }
            set { this.OutputFormat = ValbeVan.Extensions.Parse( value, true ); }
        }



        // one-time options
        public bool Version { get; set; } = false;
        /// <summary>
        /// Help, Version and License are set by their commands and make Load(CommandList) return
        /// before the required-command checks.
        /// </summary>
        public bool Help { get; set; } = false;
        public bool License { get; set; } = false;

        /// <summary>
        /// Writes every public property not marked JsonIgnore as indented JSON, replacing any
        /// existing file at that path, in the form Load(string) reads back.
        /// </summary>
        public void Save( string file )
        {
            var opts = new JsonSerializerOptions { WriteIndented = true };
            // Serializing with the runtime type means a subclass instance would include its own
            // public properties too.
            string json = System.Text.Json.JsonSerializer.Serialize( this, this.GetType(), opts );

            using (StreamWriter sw = new StreamWriter( file ))
            {
                sw.WriteLine(json);
            }
        }

        /// <summary>
        /// Walks the parsed commands once, filling a new Options, then checks what was required.
        /// Option names and values are compared in lower case. A repeated CONNECT, CHECK, OUTPUT or
        /// LOG throws, as does any unknown option or value. After the loop, HELP, VERSION or
        /// LICENSE returns at once; otherwise CONNECT with --FILE and OUTPUT with --FILE must both
        /// have appeared, or an exception names what is missing.
        /// </summary>
        public static Options Load( CommandList commands )
        {
            // track which commands were used in the command line
            bool bConnect = false;
            // There is one flag per command that may appear only once; each is set on first sight,
            // so a second occurrence throws.
            bool bCheck = false;
            bool bOutput = false;
            bool bLog = false;

            // bool one-time options
            bool oHelp = false;
            // These are recorded so the checks after the loop can be skipped for one-time
            // commands.
            bool oVersion = false;
            bool oLicense = false;

            // track required options
            bool rDatabase = false;
            // Set only when the FILE option is seen, since CONNECT or OUTPUT without --FILE still
            // counts as present.
            bool rOutputFile = false;

            // default value output file expected, even if file not specified by client
            Options options = new Options { LogFile = "{$appdata}\\sdi-log.log".PopulateFilenameTemplate() };
            // The default log file set above stays unless a LOG --FILE option replaces it. Command
            // codes without a case below leave the options unchanged.
            foreach( Command command in commands )
            {
                CommandEnum c = command.CommandCode;
                switch( c )
                {
                    case CommandEnum.Help:
                        oHelp = true;
                        options.Help = true;
                        break;
                    case CommandEnum.Version:
                        oVersion = true;
                        options.Version = true;
                        break;
                    case CommandEnum.License:                   
                        oLicense = true;
                        options.License = true;
                        break;

                    case CommandEnum.Connect:
                        if( bConnect )
                        {
                            throw new Exception( "CONNECT command can only appear once" );
                        }

                        bConnect = true;
                        // Only a FILE option is accepted, and only its first value is used.
                        // CONNECT with no options passes here but fails the --FILE check after the
                        // loop.
                        foreach( CommandOption opt in command.Options )
                        {
                            string oname = opt.OptionName.ToLowerInvariant();
                            if( oname == "file" )
                            {
                                rDatabase = true;
                                options.ConnFile = opt.Values[0];
                            }
                            else // no other options accepted for CONNECT
                            {
                                throw new Exception( "Invalid option on CONNECT command" );
                            }
                        }
                        break;

                    case CommandEnum.Check:
                        if( bCheck )
                        {
                            throw new Exception( "CHECK command can only appear once" );
                        }

                        bCheck = true;
                        foreach( CommandOption opt in command.Options )
                        {
                            string oname = opt.OptionName.ToLowerInvariant();
                            switch( oname )
                            {
                                // Each listed value turns one check off: --IGNORE pk fk gives
                                // CheckPK = false and CheckFK = false, while CheckUC stays true.
                                // Repeated values have no further effect.
                                case "ignore":
                                    foreach( string s in opt.Values )
                                    {
                                        switch( s.ToLowerInvariant() )
                                        {
                                            case "pk":
                                                options.CheckPK = false;
                                                break;
                                            case "fk":
                                                options.CheckFK = false;
                                                break;
                                            case "uc":
                                                options.CheckUC = false;
                                                break;
                                            default:
                                                throw new Exception( "Invalid value on CHECK --IGNORE option");
                                        }
                                    }
                                    break;
                                // Only pk and uc are accepted here; fk throws.
                                case "missing":
                                    foreach( string s in opt.Values )
                                    {
                                        switch(s.ToLowerInvariant() )
                                        {
                                            case "pk":
                                                options.WarnOnNoPK = true;
                                                break;
                                            case "uc":
                                                options.WarnOnNoUC = true;
                                                break;
                                            default:
                                                throw new Exception( "Invalid value on CHECK --MISSING option" );
                                        }
                                    }
                                    break;
                                // Only uc and fk are accepted; they raise the nullable-column
                                // warnings.
                                case "warn":
                                    foreach( string s in opt.Values )
                                    {
                                        switch( s.ToLowerInvariant() )
                                        {
                                            case "uc":
                                                options.WarnOnNullableUC = true;
                                                break;
                                            case "fk":
                                                options.WarnOnNullableFK = true;
                                                break;
                                            default:
                                                throw new Exception( "Invalid argument on CHECK --WARN option" );
                                        }
                                    }
                                    break;
                                // Takes no values, and any that are given are not read.
                                case "null-ignore":
                                    options.IgnoreNullsInFK = true;
                                    break;
                                default:
                                    throw new Exception( "Invalid option on CHECK command" );
                            }
                        }
                        break;

                    case CommandEnum.Output:
                        if( bOutput )
                        {
                            throw new Exception( "OUTPUT command can only appear once" );
                        }

                        bOutput = true;
                        foreach( CommandOption opt in command.Options )
                        {
                            string oname = opt.OptionName.ToLowerInvariant();
                            switch( oname )
                            {
                                // The first value is passed through PopulateFilenameTemplate;
                                // later values are not read.
                                case "file":
                                    rOutputFile = true;
                                    options.OutputFile = opt.Values[0].PopulateFilenameTemplate();
                                    break;
                                // Uses the same Parse overload as LOG --FORMAT, so both accept the
                                // same format names.
                                case "format":
                                    options.OutputFormat = ValbeVan.Extensions.Parse( opt.Values[0], true );
                                    break;
                                default:
                                    throw new Exception( "Invalid option on OUTPUT command" );
                            }
                        }
                        break;

                    case CommandEnum.Log:
                        if( bLog )
                        {
                            throw new Exception( "LOG command can only appear once" );
                        }

                        bLog = true;
                        foreach( CommandOption opt in command.Options )
                        {
                            string oname = opt.OptionName.ToLowerInvariant();
                            switch( oname )
                            {
                                // Replaces the default log file set before the loop.
                                case "file":
                                    options.LogFile = opt.Values[0].PopulateFilenameTemplate();
                                    break;
                                case "format":
                                    options.LogFormat = ValbeVan.Extensions.Parse( opt.Values[0], true );
                                    break;
                                // The one-argument Parse overload gives the LoggingLevelEnum.
                                case "level":
                                    options.LogLevel = ValbeVan.Extensions.Parse( opt.Values[0] );
                                    break;
                                default:
                                    throw new Exception( "Invalid option on LOG command" );
                            }
                        }
                        break;
                }

            }

            // if it's a one-time use option, we don't need all the other command line options
            if( oHelp | oVersion | oLicense )
                return options;

            // if command wasn't checked, stop
            if( !bConnect )
                throw new Exception( "CONNECT command is required" );

            // Connect is required and valid
            if( !rDatabase )
                throw new Exception( "CONECT --FILE option is required" );

            // output is required
            if( !bOutput )
                throw new Exception( "OUTPUT command is required" );

            // file name is required
            if( !rOutputFile )
                throw new Exception( "OUTPUT --FILE option is required" );

            // return quite happy with the options created
            return options;
        }

        /// <summary>
        /// Rebuilds Options from a file written by Save. Properties marked JsonIgnore keep their
        /// initial values, while Help, Version and License are read back as saved.
        /// </summary>
        public static Options Load( string file )
        {
            Options options;

            using (StreamReader sr = new StreamReader( file ))
            {
                // System.Text.Json fills "log-format" and "logging-level" through the text
                // properties' setters, and by default it matches property names case-sensitively.
                options = (Options)System.Text.Json.JsonSerializer.Deserialize( sr.ReadToEnd(), typeof(Options) );
                // Re-derives both enums from their text views. When the file held those keys this
                // repeats the setters' work, and when it did not, the defaults round-trip through
                // their names.
                options.LogLevel = options.loggingLevel.Parse();
                options.LogFormat = options.logFileFormat.Parse( true );
            }

            return options;
        }
    }

/*
    * QuickCache:  A quick cache of the source system values for efficient, reusable and passable use.
    */
    public class QuickCache : System.Data.DataSet
    {
        /**
         * Create():  creates the instance of the quick cache.
         */
        public static QuickCache Create()
        {
            // Returns an empty set; the Load methods return a separate, filled QuickCache rather
            // than filling the one they are called on.
            return new QuickCache();
        }


        // queue for multi-threading
        System.Collections.Concurrent.ConcurrentDictionary<int, QuickCache> concurrentQuickCache
            = new System.Collections.Concurrent.ConcurrentDictionary<int, QuickCache>();
        System.Collections.Concurrent.ConcurrentDictionary<int, Database> concurrentDatabase
            = new System.Collections.Concurrent.ConcurrentDictionary<int, Database>(); 


        /**
         * EscapeIdentifier( string name ):  doubles quotes so the name stays inside a quoted identifier.
         */
        private static string EscapeIdentifier( string name )
        {
            // Doubles each double quote so the name cannot close the quoted identifier early:
            // my"db becomes my""db and is sent as "my""db". Null passes through as null.
            return name == null ? null : name.Replace( "\"", "\"\"" );
        }

        /**
         * LoadInParallel( Database database ):  Load the values for the cache in parallel.
         */
        public async System.Threading.Tasks.Task<(Database database, QuickCache cache)> LoadInParallel( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel cache loading [QuickCache::LoadInParallel]." );

            // Each call fills a new inner cache, so a repeated call does not add its tables again.
            concurrentQuickCache[0] = new QuickCache();
            try
            {
                // Each Load...Async runs its query and adds its table before returning a
                // one-millisecond delay task. The six queries therefore run one after another in
                // argument order on the calling thread, and WhenAll only waits for those delays.
                // An exception from a query is thrown while the arguments are evaluated and goes
                // straight to the catch blocks below.
                await System.Threading.Tasks.Task.WhenAll(
                    concurrentQuickCache[0].LoadSchemasAsync( database ),
                    concurrentQuickCache[0].LoadTablesAsync( database ),
                    concurrentQuickCache[0].LoadPrimaryKeysAsync( database ),
                    concurrentQuickCache[0].LoadUniqueConstraintsAsync( database ),
                    concurrentQuickCache[0].LoadForeignKeysAsync( database ),
                    concurrentQuickCache[0].LoadColumnsAsync( database )
                );
            }
            catch( AggregateException aex )
            {
                // An AggregateException is logged at Debug and rethrown; any other exception is
                // logged at Critical below.
                Log.Write( LoggingLevelEnum.Debug, "Could not perform parallel cache loading [QuickCache::LoadInParallel]." );
                Log.Write( LoggingLevelEnum.Debug, aex.Message );
                throw aex;
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel cache loading [QuickCache::LoadInParallel]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }

            Log.Write( LoggingLevelEnum.Debug, "End parallel cache loading [QuickCache::LoadInParallel]." );
            // Hands back the database it was given and the inner cache just filled. This
            // QuickCache itself gains no tables, so callers must use the returned cache.
            return( database, concurrentQuickCache[0] );
        }

        /**
          * Load( Database database )
          * Loads the various cache objects requested.
          */
        public QuickCache Load( Database database )
        {
            // A fresh set each call means Tables.Add never meets a table name already present,
            // which DataSet would reject with a DuplicateNameException.
            QuickCache qc = new QuickCache();

            // Same order as LoadInParallel: schemas, tables, primary keys, unique constraints,
            // foreign keys, then columns. None of these queries reads another's table.
            qc.LoadSchemas( database );
            qc.LoadTables( database );
            qc.LoadPrimaryKeys( database );
            qc.LoadUniqueConstraints( database );

            qc.LoadForeignKeys( database );
            qc.LoadColumns( database );

            return qc;
        }

        /**
          * LoadSchemas()
          * Loads the schema cache portion of the QuickCache.
          */
        public void LoadSchemas( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel schema cache loading [QuickCache::LoadSchemas]." );

            try
            {
                // For DatabaseName MY_DB this sends SHOW SCHEMAS IN "MY_DB", with the name escaped
                // and wrapped in double quotes.
                var schemaTable = database.ExecuteDataTable( "SHOW SCHEMAS IN \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                // SchemaList.Create reads this table by the name Schemas, using its database_name
                // and name columns.
                schemaTable.TableName = "Schemas";
                this.Tables.Add( schemaTable );
            }
            catch( Exception e )
            {
                // This loader logs its failure at Debug, unlike the other loaders, which use
                // Critical; the exception is rethrown either way.
                Log.Write( LoggingLevelEnum.Debug, "Could not perform parallel schema cache loading [QuickCache::LoadSchemas]." );
                Log.Write( LoggingLevelEnum.Debug, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel schema cache loading [QuickCache::LoadSchemas]." );
        }
        /// <summary>
        /// Same query and table as LoadSchemas. All the work is done before returning, and the
        /// returned task is only a short delay.
        /// </summary>
        public System.Threading.Tasks.Task LoadSchemasAsync( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel schema cache loading [QuickCache::LoadSchemasAsync]." );

            try
            {
                var schemaTable = database.ExecuteDataTable( "SHOW SCHEMAS IN \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                schemaTable.TableName = "Schemas";
                this.Tables.Add( schemaTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Debug, "Could not perform parallel schema cache loading [QuickCache::LoadSchemasAsync]." );
                Log.Write( LoggingLevelEnum.Debug, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel schema cache loading [QuickCache::LoadSchemasAsync]." );
            // Task.Delay(1) completes about a millisecond later and carries no result.
            return( System.Threading.Tasks.Task.Delay( 1 ) );
        }

        /**
         * LoadTables()
         * Loads all the tables available cache portion of the QuickCache.
         */
        public void LoadTables( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel table cache loading [QuickCache::LoadTables]." );

            try
            {
                // TableList.Create reads this table by the name Tables and filters rows on its
                // database_name and schema_name columns, taking each table's name from the name
                // column.
                var tablesTable = database.ExecuteDataTable( "SHOW TABLES IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                tablesTable.TableName = "Tables";
                this.Tables.Add( tablesTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel table cache loading [QuickCache::LoadTables]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel table cache loading [QuickCache::LoadTables]." );
        }
        /// <summary>
        /// Same synchronous body as LoadTables, returning only a delay task.
        /// </summary>
        public System.Threading.Tasks.Task LoadTablesAsync( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel table cache loading [QuickCache::LoadTablesAsync]." );

            try
            {
                var tablesTable = database.ExecuteDataTable( "SHOW TABLES IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                tablesTable.TableName = "Tables";
                this.Tables.Add( tablesTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel table cache loading [QuickCache::LoadTablesAsync]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel table cache loading [QuickCache::LoadTablesAsync]." );
            return( System.Threading.Tasks.Task.Delay( 1 ) );
        }

        /**
         * LoadPrimaryKeys()
         * Loads the primary key information for all tables  in cache.
         */
        public void LoadPrimaryKeys( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel primary key cache loading [QuickCache::LoadPrimaryKeys]." );
            
            try
            {
                // Primary keys for every schema in the database come back in one result, which is
                // stored as PrimaryKeys.
                var pkTable = database.ExecuteDataTable( "SHOW PRIMARY KEYS IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                pkTable.TableName = "PrimaryKeys";
                this.Tables.Add( pkTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel primary key cache loading [QuickCache::LoadPrimaryKeys]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel primary key cache loading [QuickCache::LoadPrimaryKeys]." );
        }
        /// <summary>
        /// Same work as LoadPrimaryKeys, done before the delay task is returned.
        /// </summary>
        public System.Threading.Tasks.Task LoadPrimaryKeysAsync( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel primary key cache loading [QuickCache::LoadPrimaryKeysAsync]." );
            
            try
            {
                var pkTable = database.ExecuteDataTable( "SHOW PRIMARY KEYS IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                pkTable.TableName = "PrimaryKeys";
                this.Tables.Add( pkTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel primary key cache loading [QuickCache::LoadPrimaryKeysAsync]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel primary key cache loading [QuickCache::LoadPrimaryKeysAsync]." );
            return( System.Threading.Tasks.Task.Delay( 1 ) );
        }

        /**
         * LoadColumns()
         * Loads the columns information for all tables in cache.
         */
        public void LoadColumns( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel column cache loading [QuickCache::LoadColumns]." );

            try 
            {
                // The query names no database, so it reads INFORMATION_SCHEMA.COLUMNS of whichever
                // database the connection has current.
                var columns = database.ExecuteDataTable( @"SELECT TABLE_CATALOG,
                        TABLE_SCHEMA,
                        TABLE_NAME,
                        COLUMN_NAME,
                        IS_NULLABLE
                    FROM INFORMATION_SCHEMA.COLUMNS;" );
                // Stored as Columns, with one row per column holding its catalog, schema, table,
                // column name and IS_NULLABLE.
                columns.TableName = "Columns";
                this.Tables.Add( columns );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel column cache loading [QuickCache::LoadColumns]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
        }
        /// <summary>
        /// Same query and table as LoadColumns, done before the delay task is returned.
        /// </summary>
        public System.Threading.Tasks.Task LoadColumnsAsync( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel column cache loading [QuickCache::LoadColumnsAsync]." );

            try 
            {
                var columns = database.ExecuteDataTable( @"SELECT TABLE_CATALOG,
                        TABLE_SCHEMA,
                        TABLE_NAME,
                        COLUMN_NAME,
                        IS_NULLABLE
                    FROM INFORMATION_SCHEMA.COLUMNS;" );
                columns.TableName = "Columns";
                this.Tables.Add( columns );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel column cache loading [QuickCache::LoadColumnsAsync]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            return( System.Threading.Tasks.Task.Delay( 1 ) );
        }

        /**
         * LoadUniqueConstraints
         */
        public void LoadUniqueConstraints( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel unique constraint cache loading [QuickCache::LoadUniqueConstraints]." );

            try
            {
                // Like the other SHOW queries, this covers the whole database in one result,
                // stored as UniqueConstraints.
                var ucTable = database.ExecuteDataTable( "SHOW UNIQUE KEYS IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                ucTable.TableName = "UniqueConstraints";
                this.Tables.Add( ucTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel unique constraint cache loading [QuickCache::LoadUniqueConstraints]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel unique constraint cache loading [QuickCache::LoadUniqueConstraints]." );
        }
        /// <summary>
        /// Same work as LoadUniqueConstraints, done before the delay task is returned.
        /// </summary>
        public System.Threading.Tasks.Task LoadUniqueConstraintsAsync( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "Begin parallel unique constraint cache loading [QuickCache::LoadUniqueConstraintsAsync]." );

            try
            {
                var ucTable = database.ExecuteDataTable( "SHOW UNIQUE KEYS IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                ucTable.TableName = "UniqueConstraints";
                this.Tables.Add( ucTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel unique constraint cache loading [QuickCache::LoadUniqueConstraintsAsync]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel unique constraint cache loading [QuickCache::LoadUniqueConstraintsAsync]." );
            return( System.Threading.Tasks.Task.Delay( 1 ) );
        }

        /**
         * LoadForeignKeys()
         * Loads the foreign key information for all tables in the cache.
         */
        public void LoadForeignKeys( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "End parallel foreign key cache loading [QuickCache::LoadForeignKeys]." );

            try
            {
                // The SHOW EXPORTED KEYS result for the whole database is stored as ForeignKeys.
                var fkTable = database.ExecuteDataTable( "SHOW EXPORTED KEYS IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                fkTable.TableName = "ForeignKeys";
                this.Tables.Add( fkTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel foreign key cache loading [QuickCache::LoadForeignKeys]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel foreign key cache loading [QuickCache::LoadForeignKeys]." );
        }
        /// <summary>
        /// Same work as LoadForeignKeys, done before the delay task is returned.
        /// </summary>
        public System.Threading.Tasks.Task LoadForeignKeysAsync( Database database )
        {
            Log.Write( LoggingLevelEnum.Debug, "End parallel foreign key cache loading [QuickCache::LoadForeignKeysAsync]." );

            try
            {
                var fkTable = database.ExecuteDataTable( "SHOW EXPORTED KEYS IN DATABASE \"" + EscapeIdentifier( database.DatabaseName ) + "\";" );
                fkTable.TableName = "ForeignKeys";
                this.Tables.Add( fkTable );
            }
            catch( Exception e )
            {
                Log.Write( LoggingLevelEnum.Critical, "Could not perform parallel foreign key cache loading [QuickCache::LoadForeignKeysAsync]." );
                Log.Write( LoggingLevelEnum.Critical, e.Message );
                throw e;
            }
            Log.Write( LoggingLevelEnum.Debug, "End parallel foreign key cache loading [QuickCache::LoadForeignKeysAsync]." );
            return( System.Threading.Tasks.Task.Delay( 1 ) );
        }
    }
}
