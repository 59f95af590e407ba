/*
 * Models unique constraints on a table and checks existing data against them.
 * UniqueConstraintList.Create scans the Database's cached UniqueConstraints metadata and builds
 * one UniqueConstraint for each distinct constraint name on the table. It then stores the list on
 * the table. Each UniqueConstraint takes its columns and its nullable flag from the cached Columns
 * metadata. Validate runs a grouping query that returns one row per duplicated key value, with the
 * column names ValidationException.Create(DataRow) reads.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ValbeVan
{
	public class UniqueConstraint
	{
		public string Database { get; private set; }
		public string Schema { get; private set; }
		public string Table { get; private set; }
		public string Name { get; private set; }

		public ColumnList Columns { get; private set; }

		public Boolean IsNullable { get; private set; }

		private UniqueConstraint() { }

		public string GetValidationQuery()
		{
			string schemaName = Schema?.Replace("\"", "\"\"");
			string tableName = Table?.Replace("\"", "\"\"");
			// The object label goes into a single-quoted SQL literal, so backslashes and single
			// quotes are doubled. Schema and table names are double-quoted identifiers, so
			// embedded double quotes are doubled.
			string objectName = $"{Schema}.{Table}.{Name}".Replace("\\", "\\\\").Replace("'", "''");
			// Each row returned is a key value that occurs more than once. For example, three rows
			// sharing (1, 'x') produce one exception row, with E-0002 as its code.
			return $@"SELECT 'E-0002'::VARCHAR(20000) AS exception_code, 
                    'ERROR'::VARCHAR(20000) AS exception_type,
                    'UNIQUE CONSTRAINT'::VARCHAR(20000) AS exception_object_class,
                    '{objectName}'::VARCHAR(20000) AS exception_object, 
                    '({Columns.GetUCCSV()})'::VARCHAR(20000) AS exception_columns,
                    'Duplicate Unique Constraint values found: (' || { Columns.GetConcat()} || ')'::VARCHAR(20000) AS exception_description
                FROM ""{schemaName}"".""{tableName}""
                GROUP BY {Columns.GetCSV()}
                HAVING COUNT(*) > 1;";
		}

		public ValidationExceptionList Validate(Database db)
		{
			// Each returned row becomes one ValidationException; an empty result gives an empty
			// list.
			return ValidationExceptionList.Create(db.ExecuteDataTable(GetValidationQuery()));
		}

		/// <summary>
		/// Analyze unique constraint
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="table">The table.</param>
		/// <param name="name">The name of the unique constraint.</param>
		/// <returns></returns>
		public static UniqueConstraint Create(Database db, Table table, string name)
		{
			UniqueConstraint snUC = new UniqueConstraint();
			snUC.Database = db.DatabaseName;
			snUC.Schema = table.Schema;
			snUC.Table = table.Name;
			snUC.Name = name;

			//Get unique constraint column
			snUC.Columns = ColumnList.CreateUniqueConstraintColumnList(db, table, name);

			//Set if the uc is nullable or not
			int noOfColumnsToCheck = snUC.Columns.Count;
			snUC.IsNullable = false;
			foreach (Column clm in snUC.Columns)
			{
				foreach (System.Data.DataRow dr in db.QuickCache.Tables["Columns"].Rows)
				{
					// The catalog name is compared ignoring case, but schema, table and column
					// names must match exactly.
					if (snUC.Database.ToUpperInvariant() == dr.Field<string>("TABLE_CATALOG").ToUpperInvariant() &&
									snUC.Schema == dr.Field<string>("TABLE_SCHEMA") &&
									snUC.Table == dr.Field<string>("TABLE_NAME") &&
									clm.Name == dr.Field<string>("COLUMN_NAME"))
					{
						// One nullable column makes the whole constraint nullable. The break only
						// ends the search for this column, and later columns never reset the flag.
						if (dr.Field<string>("IS_NULLABLE").ToUpperInvariant() == "YES")
						{
							snUC.IsNullable = true;
							break;
						}
						noOfColumnsToCheck--;
						if (noOfColumnsToCheck==0) { break; }
					}
				}
			}

			return snUC;
		}
	}

	public class UniqueConstraintList : List<UniqueConstraint>
	{
		internal UniqueConstraintList() { }

		/// <summary>
		/// Analyze unique constraints
		/// </summary>
		/// <param name="db">Database to analyze</param>
		/// <param name="table">Table to analyze</param>
		/// <returns>List of unique constraints</returns>
		public static UniqueConstraintList Create(Database db, Table table)
		{
			// A constraint name repeated across metadata rows is built only once. Database, schema
			// and table are compared ignoring case here, but the constraint name is compared
			// exactly.
			List<string> snUCNames = new List<string>();
			UniqueConstraintList snUCList = new UniqueConstraintList();

			foreach (System.Data.DataRow dr in db.QuickCache.Tables["UniqueConstraints"].Rows)
			{
				if (dr.Field<string>("database_name").ToUpperInvariant() == db.DatabaseName.ToUpperInvariant() &&
						dr.Field<string>("schema_name").ToUpperInvariant() == table.Schema.ToUpperInvariant() &&
						dr.Field<string>("table_name").ToUpperInvariant() == table.Name.ToUpperInvariant() &&
						!snUCNames.Contains(dr.Field<string>("constraint_name")))
				{
					UniqueConstraint snUC = UniqueConstraint.Create(db, table, dr.Field<string>("constraint_name"));
					snUCList.Add(snUC);
					snUCNames.Add(dr.Field<string>("constraint_name"));
				}
			}
			// The table's UniqueConstraints is replaced by this list, even when the list is empty.
			table.UniqueConstraints = snUCList;
			return snUCList;
		}
	}
}
