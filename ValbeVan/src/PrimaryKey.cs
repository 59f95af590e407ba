using System.Data;

namespace ValbeVan
{
	public class PrimaryKey
	{
		private string schema;
		private string table;
		private string name;
		private ColumnList columns;

		private PrimaryKey() { }

		/// <summary>
		/// Returns one entry per duplicated key value set, and an empty list when the key holds.
		/// </summary>
		public ValidationExceptionList Validate(Database db)
		{
			// Identifiers are quoted with each double quote doubled, as UniqueConstraint does; the
			// object name and the texts are set in C#, not spliced into the SQL.
			string sql = $@"SELECT {columns.GetConcat()} AS key_values
                FROM ""{schema.Replace("\"", "\"\"")}"".""{table.Replace("\"", "\"\"")}""
                GROUP BY {columns.GetCSV()}
                HAVING COUNT(*) > 1;";

			ValidationExceptionList result = ValidationExceptionList.Create();
			foreach (DataRow dr in db.ExecuteDataTable(sql).Rows)
			{
				result.Add(ValidationException.Create("E-0001", "ERROR", "PRIMARY KEY", schema + "." + table + "." + name, "(" + columns.GetUCCSV() + ")", "Duplicate Primary Key values found: (" + dr.Field<string>("key_values") + ")"));
			}
			return result;
		}

		/// <summary>
		/// Returns null when the cache holds no primary key for the table.
		/// </summary>
		public static PrimaryKey Create(Database db, Table table)
		{
			foreach (DataRow dr in db.QuickCache.Tables["PrimaryKeys"].Rows)
			{
				if (dr.Field<string>("database_name").ToUpperInvariant() == db.DatabaseName.ToUpperInvariant() &&
						dr.Field<string>("schema_name").ToUpperInvariant() == table.Schema.ToUpperInvariant() &&
						dr.Field<string>("table_name").ToUpperInvariant() == table.Name.ToUpperInvariant())
				{
					PrimaryKey pk = new PrimaryKey() { schema = table.Schema, table = table.Name, name = dr.Field<string>("constraint_name") };
					pk.columns = ColumnList.CreatePrimaryKeyColumnList(db, table, pk.name);
					return pk;
				}
			}
			return null;
		}
	}
}
