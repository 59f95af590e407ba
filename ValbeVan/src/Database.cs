/*
 * Runs a data-quality check against one Snowflake database. Create stores the configuration and an
 * optional progress sink. Load or LoadWithFilters reads schemas, tables and foreign keys, and
 * Cache or CacheAsync fills a QuickCache. Validate or ValidateWithFilter then gathers
 * ValidationException entries, and OutputReport writes them to a file. Most steps return this so
 * the calls can be chained, and Schemas and Exceptions carry the state between them: validation
 * walks the Schemas a load step filled, and OutputReport reads the Exceptions validation built. No
 * connection is kept between calls, because each query helper opens its own connection from the
 * configured connection string and disposes it before returning.
 */
using Snowflake.Data.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace ValbeVan
{
    #region Database
    public class Database : INotifyCompletion
    {
        #region Properties

        /// <summary>
        /// Reads straight from databaseConfig. Create always assigns databaseConfig before it hands
        /// the object out, so this never sees an unset configuration on an object built by Create.
        /// </summary>
        public bool IgnoreNullsInFKs
        {
            get
            {
                return databaseConfig.IgnoreNullsInFK;
            }
        }

        /// <summary>
        /// Stays null until Cache or CacheAsync runs. Both methods replace it with a new instance,
        /// so a repeated call does not merge with an earlier cache.
        /// </summary>
        public QuickCache QuickCache { get; private set; }
        private DatabaseConfig databaseConfig;
        /// <summary>
        /// Optional progress sink given to Create. It may be null, which is why every progress
        /// message goes through SetProgress instead of calling it directly.
        /// </summary>
        private IWaiter waiter;
        public string DatabaseName
        {
            get
            {
                return databaseConfig.Database;
            }
        }

        /// <summary>
        /// Null until Load or LoadWithFilters runs. Validate and ValidateWithFilter iterate it
        /// without a null check, so one of the load methods must come first.
        /// </summary>
        public SchemaList Schemas { get; set; }

        /// <summary>
        /// Each Validate or ValidateWithFilter call replaces this list instead of appending to it.
        /// OutputReport enumerates it, so validation must run before a report is written.
        /// </summary>
        public ValidationExceptionList Exceptions { get; set; }
        #endregion //Properties

        #region Constructor
        /// <summary>
        /// Private so that instances come only from Create, which guarantees databaseConfig and
        /// waiter are assigned.
        /// </summary>
        private Database() { }

        /// <summary>
        /// saves the validation report from validation to disk
        /// </summary>
        /// <returns></returns>
        public Database OutputReport(string path, FileFormatEnum format)
        {
            // Counts the entries already written, so the Json branch can tell the first entry (no
            // separator) from later ones.
            int i = 0;
            // File.Create truncates any existing file at path. Encoding.UTF8 makes the
            // StreamWriter write a UTF-8 byte-order mark before the header row.
            using (StreamWriter sw = new StreamWriter(File.Create(path), Encoding.UTF8))
            {
                sw.WriteLine(ValidationException.GetHeaderRow(format));
                foreach(ValidationException ve in Exceptions)
                {
                    // Json entries are separated by a comma placed before every entry after the
                    // first. With three exceptions, entries 2 and 3 each get a leading comma, so
                    // there is no trailing comma before the closing bracket.
                    if (format == FileFormatEnum.Json && i > 0) { sw.Write(","); }
                    sw.WriteLine(ve.ToString(format));
                    i++;
                }

                // Only Json and Xml get a closing footer here. For Csv, Pipe and Tab the file ends
                // after the last entry line.
                if (format == FileFormatEnum.Json) { sw.WriteLine("\t]\n}"); }
                else if(format == FileFormatEnum.Xml) { sw.WriteLine("</exceptions>");}
            }
            return this;
        }
        #endregion //Constructor

        /// <summary>
        /// Drops the message silently when no waiter was supplied, so a run without a progress
        /// display is not an error.
        /// </summary>
        private void SetProgress(string message)
        {
            if (waiter != null)
            {
                waiter.SetProgress(message);
            }
        }

        /// <summary>
        /// static factory method to build the database object from config file.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="waitForm"></param>
        /// <returns></returns>
        public static Database Create(DatabaseConfig config, IWaiter waitForm)
        {
            // Logged before the try block, so the current logging level is recorded even if
            // building the object fails.
            Log.Write(LoggingLevelEnum.Info, "Error log initialized: LEVEL = " + Log.GetLoggingLevel().ToString() + ".");
            Database database;

            try
            {
                Log.Write(LoggingLevelEnum.Debug, "Begin create database object [Database::Create].");
                database = new Database();
                // The waiter has to be assigned before the first SetProgress call. Otherwise the
                // "Loading configuration..." message would be dropped.
                database.waiter = waitForm;
                database.SetProgress("Loading configuration...");
                database.databaseConfig = config;
                // SafeConfigString has the password replaced by asterisks, which keeps the
                // credential out of the log.
                Log.Write(LoggingLevelEnum.Info, "Database configuration set: " + config.SafeConfigString);
                Log.Write(LoggingLevelEnum.Debug, "End create database object [Database::Create].");
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Cannot create database object [Database::Create].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                // Any failure is logged at Critical level and then passed on to the caller, so
                // Create never returns a half-built object.
                throw ex;
            }

            return database;
        }

        public Database Load()
        {
            Log.Write(LoggingLevelEnum.Info, "Begin loading schemas [Database::Load].");
            SetProgress("Loading database schemas...");
            // SchemaList.Create reads the schemas and their tables through this object and
            // replaces any Schemas from an earlier load.
            Schemas = SchemaList.Create(this);

            foreach (Schema schema in Schemas)
            {
                Log.Write(LoggingLevelEnum.Debug, "--Begin loading schema " + schema.Name + " [Database::Load].");
                Log.Write(LoggingLevelEnum.Debug, "----Begin loading tables for schema " + schema.Name + " [Database::Load].");
                foreach (Table table in schema.Tables)
                {
                    Log.Write(LoggingLevelEnum.Debug, "------Begin loading table " + schema.Name + "." + table.Name + " [Database::Load].");
                    // Foreign keys are loaded per table only after the whole schema list exists.
                    // Validate reads table.ForeignKeys when CheckFK is set.
                    table.ForeignKeys = ForeignKeyList.Create(this, table);
                    Log.Write(LoggingLevelEnum.Debug, "------End loading table " + schema.Name + "." + table.Name + " [Database::Load].");
                }
                Log.Write(LoggingLevelEnum.Debug, "----End loading tables for schema " + schema.Name + " [Database::Load].");
                Log.Write(LoggingLevelEnum.Debug, "--End loading schema " + schema.Name + " [Database::Load].");
            }
            Log.Write(LoggingLevelEnum.Info, "End loading schemas [Database::Load].");
            return this;

        }

        public Database LoadWithFilters(string _schema, string _table)
        {
            Log.Write(LoggingLevelEnum.Info, "Begin loading schemas [Database::Load].");
            SetProgress("Loading database schemas...");
            Schemas = SchemaList.Create(this);

            foreach (Schema schema in Schemas)
            {
                // The comparison is case-insensitive through ToLower on both sides: a filter of
                // "sales" matches a schema named "SALES". A null _schema throws a
                // NullReferenceException here.
                if(schema.Name.ToLower() == _schema.ToLower())
                {
                    Log.Write(LoggingLevelEnum.Debug, "--Begin loading schema " + schema.Name + " [Database::Load].");
                    Log.Write(LoggingLevelEnum.Debug, "----Begin loading tables for schema " + schema.Name + " [Database::Load].");
                    foreach (Table table in schema.Tables)
                    {
                        // The same case-insensitive match for the table name. Only matching tables
                        // get their foreign keys loaded in this pass.
                        if (table.Name.ToLower() == _table.ToLower())
                        {
                            Log.Write(LoggingLevelEnum.Debug, "------Begin loading table " + schema.Name + "." + table.Name + " [Database::Load].");
                            table.ForeignKeys = ForeignKeyList.Create(this, table);
                            Log.Write(LoggingLevelEnum.Debug, "------End loading table " + schema.Name + "." + table.Name + " [Database::Load].");
                        }                        
                    }
                    Log.Write(LoggingLevelEnum.Debug, "----End loading tables for schema " + schema.Name + " [Database::Load].");
                    Log.Write(LoggingLevelEnum.Debug, "--End loading schema " + schema.Name + " [Database::Load].");
                }
            }
            Log.Write(LoggingLevelEnum.Info, "End loading schemas [Database::Load].");
            return this;
        }

        /// <summary>
        /// Opens a connection and disposes it at once, so this proves only that the connection
        /// string can connect. No connection stays open for later calls.
        /// </summary>
        public Database Connect()
        {
            Log.Write(LoggingLevelEnum.Debug, "Connecting to database [Database::Connect]");
            try
            {
                using (SnowflakeDbConnection conn = new SnowflakeDbConnection())
                {
                    conn.ConnectionString = databaseConfig.ConnectionString;
                    conn.Open();
                }
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Could not open connection to database [Database::Connect].");
                Log.Write(LoggingLevelEnum.Critical, ex.ToString());
                // Connection failures are logged with ex.ToString(), which includes the stack
                // trace, and then rethrown.
                throw ex;
            }
            Log.Write(LoggingLevelEnum.Debug, "Database connection open [Database::Connect]");
            return this;
        }

        public Database Cache()
        {

            Log.Write(LoggingLevelEnum.Info, "Begin parallel database caching [Database::Cache].");
            SetProgress("Caching database objects...");
            try
            {

                // A new QuickCache is put in place before loading, then replaced by the object
                // that QuickCache.Load returns.
                this.QuickCache = new QuickCache();
                this.QuickCache = QuickCache.Load(this);
                Log.Write(LoggingLevelEnum.Info, "End parallel database caching [Database::Cache].");
                return this;

            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Error occurred during parallel database caching [Database::Cache].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                throw ex;
            }

        }

        public async Task<Database> CacheAsync()
        {
            Log.Write(LoggingLevelEnum.Info, "Begin parallel database caching [Database::CacheAsync].");
            SetProgress("Caching database objects...");
            try
            {

                this.QuickCache = new QuickCache();
                // LoadInParallel returns a pair: Item2 becomes this.QuickCache, and Item1 is the
                // Database this task returns to the caller.
                var results = await QuickCache.LoadInParallel(this);
                this.QuickCache = results.Item2;
                Log.Write(LoggingLevelEnum.Info, "End parallel database caching [Database::CacheAsync].");
                return results.Item1;

            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Error occurred during parallel database caching [Database::CacheAsync].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                throw ex;
            }

        }

        public Database Validate()
        {
            Log.Write(LoggingLevelEnum.Info, "Begin data quality validation [Database::Validate].");
            SetProgress("Performing data validation...");

            // A fresh list per run, so exceptions from an earlier validation do not carry over
            // into the report.
            Exceptions = ValidationExceptionList.Create();

            if (databaseConfig.WarnOnNoPK)
            {
                SetProgress("Performing missing PK validation...");
                // The EXCEPT removes every base table that has a PRIMARY KEY row in
                // TABLE_CONSTRAINTS. Both halves select the same literal columns, so rows match on
                // schema.table alone, and what is left is one W-0184 row per table without a
                // primary key.
                var sql = @"SELECT 'W-0184' AS exception_code,
                        'WARNING' AS exception_type,
                        'PRIMARY KEY' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have primary key defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_TYPE = 'BASE TABLE'

                    EXCEPT

                    SELECT 'W-0184' AS exception_code,
                        'WARNING' AS exception_type,
                        'PRIMARY KEY' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have primary key defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS
                    WHERE UPPER(CONSTRAINT_TYPE) = 'PRIMARY KEY';";

                // Each result row becomes a ValidationException through
                // ValidationExceptionList.Create, which reads the six aliased columns.
                DataTable missingPKs = ExecuteDataTable(sql);
                Exceptions.AddRange(ValidationExceptionList.Create(missingPKs));
            }

            if (databaseConfig.WarnOnNoUC)
            {
                SetProgress("Performing missing UC validation...");
                // Same EXCEPT pattern as the primary key query, here leaving one W-0256 row per
                // base table that has no UNIQUE constraint row.
                var sql = @"SELECT 'W-0256' AS exception_code,
                        'WARNING' AS exception_type,
                        'UNIQUE CONSTRAINT' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have unique constraint defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_TYPE = 'BASE TABLE'

                    EXCEPT

                    SELECT 'W-0256' AS exception_code,
                        'WARNING' AS exception_type,
                        'UNIQUE CONSTRAINT' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have unique constraint defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS
                    WHERE UPPER(CONSTRAINT_TYPE) = 'UNIQUE';";

                DataTable missingUCs = ExecuteDataTable(sql);
                Exceptions.AddRange(ValidationExceptionList.Create(missingUCs));
            }

            int tableIndex = 0;
            // Counted up front so progress can show a total. For example, with two schemas of 3
            // and 5 tables, the first table of the second schema reports "table 4 / 8".
            int tableCount = 0;
            foreach (Schema schema in Schemas)
            {
                tableCount += schema.Tables.Count;
            }
            
            foreach (Schema schema in Schemas)
            {
                Log.Write(LoggingLevelEnum.Debug, "Begin data quality validation for schema " + schema.Name + " [Database::Validate].");
                foreach (Table table in schema.Tables)
                {
                    tableIndex++;
                    SetProgress(string.Format("Data quality validation on table {0} / {1}...", tableIndex, tableCount));
                    Log.Write(LoggingLevelEnum.Debug, "Begin data quality validation for table " + schema.Name + "." + table.Name + " [Database::Validate].");
                    if (databaseConfig.CheckPK)
                    {
                        // A table without a primary key is skipped here. Its absence is reported
                        // only through the W-0184 query when WarnOnNoPK is on.
                        if (table.PrimaryKey != null)
                        {
                            Exceptions.AddRange(table.PrimaryKey.Validate(this));
                        }
                    }
                    if (databaseConfig.CheckUC)
                    {
                        foreach (UniqueConstraint unconst in table.UniqueConstraints)
                        {
                            // Each constraint's own Validate adds its findings first. The nullable
                            // warning below is added in addition, not in place of those findings.
                            Exceptions.AddRange(unconst.Validate(this));
                            if (databaseConfig.WarnOnNullableUC && unconst.IsNullable)
                            {
                                // The object name joins the database name in upper case with
                                // schema, table and constraint name, for example "MYDB.S.T.UC1",
                                // and the column list is wrapped in parentheses.
                                Exceptions.Add(ValidationException.Create("W-0126", "WARNING", "UNIQUE CONSTRAINT", unconst.Database.ToUpperInvariant() + "." + unconst.Schema + "." + unconst.Table + "." + unconst.Name, "(" + unconst.Columns.GetUCCSV() + ")", "Table has a nullable unique constraint."));
                            }
                        }
                    }
                    if (databaseConfig.CheckFK)
                    {
                        foreach (ForeignKey forkey in table.ForeignKeys)
                        {
                            // Depends on table.ForeignKeys, which Load or LoadWithFilters filled.
                            // With LoadWithFilters only the matched tables had their foreign keys
                            // loaded.
                            Exceptions.AddRange(forkey.Validate(this));
                            if (databaseConfig.WarnOnNullableFK && forkey.IsNullable)
                            {
                                // For this warning the schema and table come from forkey.FKTable,
                                // while the database name comes from the table being walked.
                                Exceptions.Add(ValidationException.Create("W-0212", "WARNING", "FOREIGN KEY", table.Database.ToUpperInvariant() + "." + forkey.FKTable.Schema + "." + forkey.FKTable.Name + "." + forkey.Name, "(" + forkey.Columns.GetFKCSV() + ")", "Table has a nullable foreign key constraint."));
                            }
                        }
                    }
                    Log.Write(LoggingLevelEnum.Debug, "End data quality validation for table " + schema.Name + "." + table.Name + " [Database::Validate].");
                }
                Log.Write(LoggingLevelEnum.Debug, "End data quality validation for schema " + schema.Name + " [Database::Validate].");
            }
            Log.Write(LoggingLevelEnum.Info, "End data quality validation [Database::Validate].");
            return this;
        }

        /// <summary>
        /// Same checks as Validate, but the per-table checks run only for the table whose schema
        /// and name match the filters, compared case-insensitively.
        /// </summary>
        public Database ValidateWithFilter(string _schema, string _table)
        {
            Log.Write(LoggingLevelEnum.Info, "Begin data quality validation [Database::Validate].");
            SetProgress("Performing data validation...");

            Exceptions = ValidationExceptionList.Create();

            if (databaseConfig.WarnOnNoPK)
            {
                SetProgress("Performing missing PK validation...");
                // The missing-PK and missing-UC queries here are not narrowed by the filters, so
                // they report on every base table returned by INFORMATION_SCHEMA.
                var sql = @"SELECT 'W-0184' AS exception_code,
                        'WARNING' AS exception_type,
                        'PRIMARY KEY' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have primary key defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_TYPE = 'BASE TABLE'

                    EXCEPT

                    SELECT 'W-0184' AS exception_code,
                        'WARNING' AS exception_type,
                        'PRIMARY KEY' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have primary key defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS
                    WHERE UPPER(CONSTRAINT_TYPE) = 'PRIMARY KEY';";

                DataTable missingPKs = ExecuteDataTable(sql);
                Exceptions.AddRange(ValidationExceptionList.Create(missingPKs));
            }

            if (databaseConfig.WarnOnNoUC)
            {
                SetProgress("Performing missing UC validation...");
                var sql = @"SELECT 'W-0256' AS exception_code,
                        'WARNING' AS exception_type,
                        'UNIQUE CONSTRAINT' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have unique constraint defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLES
                    WHERE TABLE_TYPE = 'BASE TABLE'

                    EXCEPT

                    SELECT 'W-0256' AS exception_code,
                        'WARNING' AS exception_type,
                        'UNIQUE CONSTRAINT' AS exception_object_class,
                        TABLE_SCHEMA || '.' || TABLE_NAME AS exception_object,
                        '' AS exception_columns,
                        'Table does not have unique constraint defined.' AS exception_description
                    FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS
                    WHERE UPPER(CONSTRAINT_TYPE) = 'UNIQUE';";

                DataTable missingUCs = ExecuteDataTable(sql);
                Exceptions.AddRange(ValidationExceptionList.Create(missingUCs));
            }

            int tableIndex = 0;
            int tableCount = 0;
            foreach (Schema schema in Schemas)
            {
                if (schema.Name.ToLower() == _schema.ToLower())
                {
                    // Adds the full table count of each matching schema, not only the tables that
                    // match _table.
                    tableCount += schema.Tables.Count;
                }
            }

            foreach (Schema schema in Schemas)
            {
                if (schema.Name.ToLower() == _schema.ToLower())
                {
                    Log.Write(LoggingLevelEnum.Debug, "Begin data quality validation for schema " + schema.Name + " [Database::Validate].");
                    foreach (Table table in schema.Tables)
                    {
                        if (table.Name.ToLower() == _table.ToLower())
                        {
                            // The index advances only for tables that match both filters, so it
                            // counts validated tables.
                            tableIndex++;
                            SetProgress(string.Format("Data quality validation on table {0} / {1}...", tableIndex, tableCount));
                            Log.Write(LoggingLevelEnum.Debug, "Begin data quality validation for table " + schema.Name + "." + table.Name + " [Database::Validate].");
                            if (databaseConfig.CheckPK)
                            {
                                if (table.PrimaryKey != null)
                                {
                                    Exceptions.AddRange(table.PrimaryKey.Validate(this));
                                }
                            }
                            if (databaseConfig.CheckUC)
                            {
                                foreach (UniqueConstraint unconst in table.UniqueConstraints)
                                {
                                    Exceptions.AddRange(unconst.Validate(this));
                                    if (databaseConfig.WarnOnNullableUC && unconst.IsNullable)
                                    {
                                        Exceptions.Add(ValidationException.Create("W-0126", "WARNING", "UNIQUE CONSTRAINT", unconst.Database.ToUpperInvariant() + "." + unconst.Schema + "." + unconst.Table + "." + unconst.Name, "(" + unconst.Columns.GetUCCSV() + ")", "Table has a nullable unique constraint."));
                                    }
                                }
                            }
                            if (databaseConfig.CheckFK)
                            {
                                foreach (ForeignKey forkey in table.ForeignKeys)
                                {
                                    Exceptions.AddRange(forkey.Validate(this));
                                    if (databaseConfig.WarnOnNullableFK && forkey.IsNullable)
                                    {
                                        Exceptions.Add(ValidationException.Create("W-0212", "WARNING", "FOREIGN KEY", table.Database.ToUpperInvariant() + "." + forkey.FKTable.Schema + "." + forkey.FKTable.Name + "." + forkey.Name, "(" + forkey.Columns.GetFKCSV() + ")", "Table has a nullable foreign key constraint."));
                                    }
                                }
                            }
                        }
                        Log.Write(LoggingLevelEnum.Debug, "End data quality validation for table " + schema.Name + "." + table.Name + " [Database::Validate].");
                    }
                }
                Log.Write(LoggingLevelEnum.Debug, "End data quality validation for schema " + schema.Name + " [Database::Validate].");
            }
            Log.Write(LoggingLevelEnum.Info, "End data quality validation [Database::Validate].");
            return this;
        }

        /// <summary>
        /// Opens a fresh connection per call and returns the command's ExecuteScalar result
        /// unchanged. Any failure is logged at Critical level and rethrown.
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            Log.Write(LoggingLevelEnum.Debug, "Begin execute scalar command [Database::ExecuteScalar].");
            object result = null;
            try
            {
                using (SnowflakeDbConnection conn = new SnowflakeDbConnection())
                {
                    conn.ConnectionString = databaseConfig.ConnectionString;
                    conn.Open();
                    using (SnowflakeDbCommand cmd = new SnowflakeDbCommand(conn))
                    {
                        cmd.CommandText = sql;
                        result = cmd.ExecuteScalar();
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Could not execute scalar command [Database::ExecuteScalar].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                throw ex;
            }
            Log.Write(LoggingLevelEnum.Debug, "End execute scalar command [Database::ExecuteScalar].");
            return result;
        }

        /// <summary>
        /// Reads the whole result set into memory before the connection is disposed, so the
        /// returned table stays usable after the connection closes.
        /// </summary>
        public DataTable ExecuteDataTable(string sql)
        {
            DataTable result = null;
            Log.Write(LoggingLevelEnum.Debug, "Begin execute multirow command [Database::ExecuteDataTable].");
            try
            {
                using (SnowflakeDbConnection conn = new SnowflakeDbConnection())
                {
                    conn.ConnectionString = databaseConfig.ConnectionString;
                    conn.Open();
                    using (SnowflakeDbCommand cmd = new SnowflakeDbCommand(conn))
                    {
                        cmd.CommandText = sql;
                        // The DataTable is created only once the connection is open. If opening
                        // fails, the exception is rethrown and no table is returned.
                        result = new DataTable();
                        using (SnowflakeDbDataReader rdr = (SnowflakeDbDataReader)cmd.ExecuteReader())
                        {
                            result.Load(rdr);
                        }
                    }
                }
                    
            }

            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Could not execute multirow command [Database::ExecuteDataTable].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                throw ex;
            }
            Log.Write(LoggingLevelEnum.Debug, "End execute multirow command [Database::ExecuteDataTable].");
            return result;
        }

        public DataSet ExecuteDataSet(string sql)
        {
            DataSet result = null;
            Log.Write(LoggingLevelEnum.Debug, "Begin execute dataset command [Database::ExecuteDataSet].");
            try
            {
                using (SnowflakeDbConnection conn = new SnowflakeDbConnection())
                {
                    conn.ConnectionString = databaseConfig.ConnectionString;
                    conn.Open();
                    using (SnowflakeDbCommand cmd = new SnowflakeDbCommand(conn))
                    {
                        cmd.CommandText = sql;
                        result = new DataSet();
                        // The first result set is loaded into a DataTable named "table" inside the
                        // returned DataSet.
                        string[] tables = new string[] { "table" };
                        using (SnowflakeDbDataReader rdr = (SnowflakeDbDataReader)cmd.ExecuteReader())
                        {
                            result.Load(rdr, LoadOption.OverwriteChanges, tables);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Critical, "Could not execute dataset command [Database::ExecuteDataSet].");
                Log.Write(LoggingLevelEnum.Critical, ex.Message);
                throw ex;
            }
            Log.Write(LoggingLevelEnum.Debug, "End execute dataset command [Database::ExecuteDataSet].");
            return result;
        }
        
        /// <summary>
        /// Only writes two debug log entries and returns this. Every query helper already disposes
        /// its own connection, so this class holds no connection to close.
        /// </summary>
        public Database Close() {
            Log.Write(LoggingLevelEnum.Debug, "Begin close database connection [Database::Close].");
            
            Log.Write(LoggingLevelEnum.Debug, "End close database connection [Database::Close].");
            return this;
        }

        public void OnCompleted(Action continuation)
        {
        }
    }
    #endregion //Database
}
