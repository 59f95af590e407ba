using System;
using System.Collections.Generic;
using System.Data;

namespace ValbeVan
{
	public class ForeignKey
	{
		public string Name { get; private set; }

		/// <summary>
		/// The referencing table, which holds the key.
		/// </summary>
		public Table FKTable { get; private set; }

		public ColumnPairList Columns { get; private set; }

		public Boolean IsNullable { get; private set; }

		private string pkSchema;
		private string pkTable;

		private ForeignKey() { }

		/// <summary>
		/// Returns one entry per referencing row whose key has no match in the referenced table.
		/// Rows with a null key column count unless the database ignores nulls in foreign keys.
		/// </summary>
		public ValidationExceptionList Validate(Database db)
		{
			// Identifiers are quoted with each double quote doubled, as UniqueConstraint does; the
			// object name and the texts are set in C#, not spliced into the SQL.
			string sql = $@"SELECT {Columns.GetFKConcat()} AS key_values
                FROM ""{FKTable.Schema.Replace("\"", "\"\"")}"".""{FKTable.Name.Replace("\"", "\"\"")}"" L
                WHERE NOT EXISTS (SELECT 1 FROM ""{pkSchema.Replace("\"", "\"\"")}"".""{pkTable.Replace("\"", "\"\"")}"" R
                    WHERE {Columns.GetJoinCriteria()}){(db.IgnoreNullsInFKs ? Columns.GetIgnoreNullClause() : "")};";

			ValidationExceptionList result = ValidationExceptionList.Create();
			foreach (DataRow dr in db.ExecuteDataTable(sql).Rows)
			{
				result.Add(ValidationException.Create("E-0003", "ERROR", "FOREIGN KEY", FKTable.Schema + "." + FKTable.Name + "." + Name, "(" + Columns.GetFKCSV() + ")", "Foreign Key values not found in " + pkSchema + "." + pkTable + ": (" + dr.Field<string>("key_values") + ")"));
			}
			return result;
		}

		/// <summary>
		/// Builds the key from its rows in the cache, with its column pairs in key_sequence order.
		/// It is nullable as soon as one of its columns is nullable in the cached column metadata.
		/// </summary>
		public static ForeignKey Create(Database db, Table table, string name)
		{
			ForeignKey fk = new ForeignKey() { Name = name, FKTable = table, Columns = new ColumnPairList() };
			SortedList<long, ColumnPair> pairs = new SortedList<long, ColumnPair>();

			foreach (DataRow dr in db.QuickCache.Tables["ForeignKeys"].Rows)
			{
				if (IsOfTable(dr, db, table) && dr.Field<string>("fk_name") == name)
				{
					fk.pkSchema = dr.Field<string>("pk_schema_name");
					fk.pkTable = dr.Field<string>("pk_table_name");
					pairs.Add(dr.Field<long>("key_sequence"), ColumnPair.Create(dr.Field<string>("pk_column_name"), dr.Field<string>("fk_column_name")));
				}
			}
			fk.Columns.AddRange(pairs.Values);

			foreach (ColumnPair pair in fk.Columns)
			{
				foreach (DataRow dr in db.QuickCache.Tables["Columns"].Rows)
				{
					if (table.Database.ToUpperInvariant() == dr.Field<string>("TABLE_CATALOG").ToUpperInvariant() &&
							table.Schema == dr.Field<string>("TABLE_SCHEMA") &&
							table.Name == dr.Field<string>("TABLE_NAME") &&
							pair.FKColumn == dr.Field<string>("COLUMN_NAME") &&
							dr.Field<string>("IS_NULLABLE").ToUpperInvariant() == "YES")
					{
						fk.IsNullable = true;
					}
				}
			}

			return fk;
		}

		internal static bool IsOfTable(DataRow dr, Database db, Table table)
		{
			return dr.Field<string>("fk_database_name").ToUpperInvariant() == db.DatabaseName.ToUpperInvariant() &&
				dr.Field<string>("fk_schema_name").ToUpperInvariant() == table.Schema.ToUpperInvariant() &&
				dr.Field<string>("fk_table_name").ToUpperInvariant() == table.Name.ToUpperInvariant();
		}
	}

	/// <summary>
	/// Holds each foreign key of one referencing table once, in the order of the cached rows.
	/// </summary>
	public class ForeignKeyList : List<ForeignKey>
	{
		internal ForeignKeyList() { }

		public static ForeignKeyList Create(Database db, Table table)
		{
			List<string> names = new List<string>();
			ForeignKeyList list = new ForeignKeyList();

			foreach (DataRow dr in db.QuickCache.Tables["ForeignKeys"].Rows)
			{
				if (ForeignKey.IsOfTable(dr, db, table) && !names.Contains(dr.Field<string>("fk_name")))
				{
					names.Add(dr.Field<string>("fk_name"));
					list.Add(ForeignKey.Create(db, table, dr.Field<string>("fk_name")));
				}
			}
			return list;
		}
	}
}
