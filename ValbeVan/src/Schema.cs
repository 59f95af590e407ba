using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;

/**
 * Schema Deployment Test
 * So that we can present the same sets of information as a Schema view, all schemas are generated here
 * within Schema.cs, which exists for each schema in any database - the equivalent of:
 * 
 *     SHOW SCHEMAS IN DATABASE "database";
 */
namespace ValbeVan
{
    /// <summary>
    /// Schema:  a definition of a schema, recreated from information_schema into static values without any
    /// additional explicit calls to Snowflake for deployment tests, i.e. all information found is
    /// loaded into a Json-able string that can be passed as a value.
    /// </summary>
    public class Schema
    {
        /// <summary>schema name, the same schema name that appears within the schema.sql file</summary>
        public string Name { get; private set; }

        /// <summary>schema's catalog, always the same as Database value</summary>
        public string Catalog { get; private set; }

        /// <summary>TableList is a list of tables defined for the schema</summary>
        public TableList Tables { get; set; }
        
        /**
         * LoadTables(Database)
         */
        public TableList LoadTables( Database db )
        {
            this.Tables = TableList.Create( db, this );
            return this.Tables;
        }

        /**
         * Schema private constructor
         */
        private Schema() {}

        /**
         * Schema factory
         * @param catalog (string) The catalog (database) the schema belongs to.
         * @param name (string) The name of the schema we are collecting.
         */
        public static Schema Create( string catalog, string name )
        {
            return new Schema() { Name = name, Catalog = catalog };
        }
    }

    /** 
     * SchemaList derived from List<Schema>
     * Can be converted to a Json array
     */
    public class SchemaList : System.Collections.Generic.List<Schema>
    {        
        /**
         * SchemaList private constructor
         */
        internal SchemaList() {}

        /// <summary>
        /// This needs db.QuickCache to contain "Schemas" and "Tables". Names are compared
        /// case-insensitively, so "Sales" and "SALES" match.
        /// </summary>
        public static SchemaList Create( Database db )
        {
            // create the list
            var schemaList = new SchemaList();

            // get list of schemas for this database and iterate over them
            foreach( DataRow schemaRow in db.QuickCache.Tables["Schemas"].Rows ) 
            {
                // only find schema within the database we have.  
                // Some code will call this on only the open database, but not all will.
                if( schemaRow.Field<string>("database_name").ToUpperInvariant() == db.DatabaseName.ToUpperInvariant() )
                {
                    Schema schema = Schema.Create( schemaRow.Field<string>("database_name"), schemaRow.Field<string>("name") );
                    schemaList.Add( schema );
                }
            }

            // need to set the db's schemal , as LoadTables calls will check against them.
            db.Schemas = schemaList;

            // now load all the tables in the scheam
            foreach( Schema schema in db.Schemas )
            {
                schema.LoadTables( db );
            }

            return schemaList;
        }
    }

   /**
   * Table
   * Represents a Snowflake table as loaded from Snowflake.
   */
    public class Table
    {
        public string Database { get; private set; }
        public string Schema { get; private set; }
        public string Name { get; private set; }

        public PrimaryKey PrimaryKey { get; set; }

        public UniqueConstraintList UniqueConstraints { get; set; }

        public ForeignKeyList ForeignKeys { get; set; }

        /**
         * Table private constructor
         * We're a factory with helper functions, so we stay private and the Create methods 
         * create our objects.
         */
        private Table() {}

        /**
         * Table Create()
         * Creates a table of the given schema, with its primary key and unique constraints from the cache.
         */
        public static Table Create( Database db, string schema, string table )
        {
            var tableObject = new Table();
            tableObject.Database = db.DatabaseName;
            tableObject.Schema = schema;
            tableObject.Name = table;

            // TableList.Create assigns these again right after calling Create, so each table's
            // keys are built twice.
            tableObject.PrimaryKey = PrimaryKey.Create( db, tableObject );
            tableObject.UniqueConstraints = UniqueConstraintList.Create( db, tableObject );

            return tableObject;
        }
    }

    /**
     * TableList
     */
    public class TableList : System.Collections.Generic.List<Table>
    {
        internal TableList() { }

        /**
         * TableList Create()
         * Create a list of all of the tables found within the schames and database.
         * Uses the QuickCache from Database to get the list of tables.
         */
        public static TableList Create( Database db, Schema schema )
        {
            // A schema with no matching rows gets an empty list, never null.
            TableList tableList = new TableList();

            // foreach table in the cache data set
            foreach( DataRow tableRow in db.QuickCache.Tables["Tables"].Rows ) 
            {
                // only find tables within the database we have.  
                // Won't work for other databases for now.
                if( tableRow.Field<string>("database_name").ToUpperInvariant() == db.DatabaseName.ToUpperInvariant()
                 && tableRow.Field<string>("schema_name").ToUpperInvariant() == schema.Name.ToUpperInvariant() )
                {
                    // Rows are filtered case-insensitively by both database_name and schema_name.
                    // A null value in either column would throw on ToUpperInvariant.
                    Table t = Table.Create( db, schema.Name, tableRow.Field<string>("name") );
                    t.PrimaryKey = PrimaryKey.Create( db, t );
                    t.UniqueConstraints = UniqueConstraintList.Create( db, t );

                    tableList.Add( t );
                }
            }

            // need to set the schema's tables, as LoadIndex calls will check against them
            schema.Tables = tableList;
            
            return tableList;
        }
    }
}
