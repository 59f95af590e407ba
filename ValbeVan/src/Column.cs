/*
 * Holds ordered column names for a table and turns them into SQL text fragments. ColumnList is
 * filled by its two static factories. Each reads constraint rows from the database's QuickCache,
 * keeps only those for one database, schema, table and constraint, and orders the columns by key
 * sequence. The list then feeds the string builders, which produce either a quoted,
 * comma-separated column list or a concatenation expression that renders every column's value as
 * one string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace ValbeVan
{
    /// <summary>
    /// Wraps a single column name; instances come only from Create because the constructor is
    /// private.
    /// </summary>
    public class Column
    {
        public String Name { get; set; }

        private Column() { }

        /// <summary>
        /// Creates a column with the given name exactly as passed; the name is not trimmed, quoted
        /// or checked for null.
        /// </summary>
        public static Column Create(string name)
        {
            Column result = new Column()
            {
                Name = name,
            };
            return result;
        }
    }

    /// <summary>
    /// A list of columns whose order matters: the factories fill it in key-sequence order, and
    /// every builder emits columns in list order.
    /// </summary>
    public class ColumnList : List<Column>
    {
        /// <summary>
        /// Internal constructor, so code outside the assembly can only obtain a list from the
        /// static factories.
        /// </summary>
        internal ColumnList() { }

        // Returns a comma seperated list of column names, quoted.
        //
        public string GetCSV()
        {
            StringBuilder sb = new StringBuilder(1000);

            for (int i = 0; i < this.Count; i++)
            {
                // The separator goes before every item except the first, so columns A and B give
                // "A", "B", and an empty list gives an empty string.
                if (i > 0)
                {
                    sb.Append(", ");
                    sb.Append("\"" + this[i].Name + "\"");
                }
                else
                {
                    sb.Append("\"" + this[i].Name + "\"");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the same double-quoted, comma-separated text as GetCSV; names are emitted exactly
        /// as stored, with no change of case.
        /// </summary>
        public string GetUCCSV()
        {
            StringBuilder sb = new StringBuilder(1000);

            for (int i = 0; i < this.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(", \"");
                    sb.Append(this[i].Name);
                    sb.Append("\"");
                }
                else
                {
                    sb.Append("\"");
                    sb.Append(this[i].Name);
                    sb.Append("\"");
                }
            }

            return sb.ToString();
        }

        // Returns a string for concatenating a string consisting of all of the columns in the list,
        // separated by commas.
        //
        public string GetConcat()
        {
            StringBuilder sb = new StringBuilder(1000);

            // Each column becomes COALESCE('''' || "X"::STRING || '''', 'NULL'): the value is cast
            // to text and wrapped in single quotes. Concatenating a SQL NULL yields NULL, so
            // COALESCE replaces a null value with the bare word NULL. Items are joined with || ',
            // ' ||, so a row with A = 5 and B null evaluates to '5', NULL.
            for (int i = 0; i < this.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(" || ', ' || COALESCE('''' || ");
                    sb.Append("\"");
                    sb.Append(this[i].Name);
                    sb.Append("\"");
                    sb.Append("::STRING || '''', 'NULL')");
                }
                else
                {
                    sb.Append("COALESCE('''' || ");
                    sb.Append("\"");
                    sb.Append(this[i].Name);
                    sb.Append("\"");
                    sb.Append("::STRING || '''', 'NULL')");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the columns of the named unique constraint in key_sequence order; if no cached
        /// row matches, the list is empty.
        /// </summary>
        public static ColumnList CreateUniqueConstraintColumnList(Database db, Table table, string constraint)
        {
            SortedList<long, string> temp = new SortedList<long, string>();

            // List contains database_name, 
            //               schema_name, 
            //               table_name, 
            //               constraint_name, 
            //               column_name, 
            //               key_sequence

            // Get the columns from the unique constraint list.
            // The unique constraint list is stored in the QuickCache.

            foreach (DataRow row in db.QuickCache.Tables["UniqueConstraints"].Rows)
            {
                // All four comparisons go through ToUpperInvariant, so they ignore case and
                // "Orders" matches "ORDERS"; a null in any compared field or argument throws
                // NullReferenceException.
                if (row.Field<string>("database_name").ToUpperInvariant() == db.DatabaseName.ToUpperInvariant() &&
                    row.Field<string>("schema_name").ToUpperInvariant() == table.Schema.ToUpperInvariant() &&
                    row.Field<string>("table_name").ToUpperInvariant() == table.Name.ToUpperInvariant() &&
                    row.Field<string>("constraint_name").ToUpperInvariant() == constraint.ToUpperInvariant())
                {
                    // The SortedList is keyed by key_sequence, which orders the columns. A second
                    // matching row with the same key_sequence makes Add throw ArgumentException,
                    // and the field must be stored as a 64-bit integer for Field<long>.
                    temp.Add(row.Field<long>("key_sequence"), row.Field<string>("column_name"));
                }
            }

            // Populate the columnlist with sorted by key sequence.

            ColumnList result = new ColumnList();
            
            // Keys enumerate in ascending order, so rows with sequences 2, 1, 3 yield columns in
            // the order 1, 2, 3.
            foreach (long key in temp.Keys)
            {
                result.Add(Column.Create(temp[key]));
            }

            return result;
        }

        /// <summary>
        /// Same steps as CreateUniqueConstraintColumnList, but it reads the PrimaryKeys table of
        /// the QuickCache and matches the given primary key constraint name.
        /// </summary>
        public static ColumnList CreatePrimaryKeyColumnList(Database db, Table table, string constraint)
        {
            SortedList<long, string> temp = new SortedList<long, string>();

            // List contains database_name, 
            //               schema_name, 
            //               table_name, 
            //               constraint_name, 
            //               column_name, 
            //               key_sequence

            // Get the columns from the primary key list.
            // The primary key list is stored in the QuickCache.

            foreach (DataRow row in db.QuickCache.Tables["PrimaryKeys"].Rows)
            {
                if (row.Field<string>("database_name").ToUpperInvariant() == db.DatabaseName.ToUpperInvariant() &&
                    row.Field<string>("schema_name").ToUpperInvariant() == table.Schema.ToUpperInvariant() &&
                    row.Field<string>("table_name").ToUpperInvariant() == table.Name.ToUpperInvariant() &&
                    row.Field<string>("constraint_name").ToUpperInvariant() == constraint.ToUpperInvariant())
                {
                    temp.Add(row.Field<long>("key_sequence"), row.Field<string>("column_name"));
                }
            }

            // Populate the columnlist with sorted by key sequence.

            ColumnList result = new ColumnList();
            foreach (long key in temp.Keys)
            {
                result.Add(Column.Create(temp[key]));
            }

            return result;
        }
    }
}
