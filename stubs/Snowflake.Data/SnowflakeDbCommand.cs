// Stand-in for the warehouse client's command. The warehouse statements the code sends (SHOW
// SCHEMAS / TABLES / PRIMARY KEYS / UNIQUE KEYS / EXPORTED KEYS IN ... "<db>") are answered from
// PostgreSQL's catalogs with the columns the warehouse returns; INFORMATION_SCHEMA.TABLES,
// TABLE_CONSTRAINTS and COLUMNS show only the database's own schemas, as in the warehouse, and the
// ::STRING cast means text. Every other statement goes to PostgreSQL as written.
using System;
using System.Text.RegularExpressions;
using Npgsql;

namespace Snowflake.Data.Client
{
    public class SnowflakeDbCommand : IDisposable
    {
        private const string OwnSchemas = "NOT IN ('pg_catalog', 'information_schema') AND {0} NOT LIKE 'pg\\_%'";

        private static readonly Regex ShowStatement = new Regex(
            "^\\s*SHOW\\s+(SCHEMAS|TABLES|PRIMARY\\s+KEYS|UNIQUE\\s+KEYS|EXPORTED\\s+KEYS)\\s+IN\\s+(?:DATABASE\\s+)?\"((?:[^\"]|\"\")*)\"\\s*;?\\s*$",
            RegexOptions.IgnoreCase);

        private static readonly Regex InformationSchemaView = new Regex(
            "\\bINFORMATION_SCHEMA\\.(TABLES|TABLE_CONSTRAINTS|COLUMNS)\\b", RegexOptions.IgnoreCase);

        private static readonly Regex StringCast = new Regex("::STRING\\b", RegexOptions.IgnoreCase);

        private const string ShowSchemas = @"SELECT current_database()::text AS database_name, n.nspname::text AS name
            FROM pg_namespace n
            WHERE current_database() = @db AND n.nspname {0}
            ORDER BY n.nspname";

        private const string ShowTables = @"SELECT current_database()::text AS database_name, n.nspname::text AS schema_name, c.relname::text AS name
            FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
            WHERE c.relkind IN ('r', 'p') AND current_database() = @db AND n.nspname {0}
            ORDER BY n.nspname, c.relname";

        private const string ShowKeys = @"SELECT current_database()::text AS database_name, n.nspname::text AS schema_name, t.relname::text AS table_name,
                a.attname::text AS column_name, k.seq AS key_sequence, c.conname::text AS constraint_name
            FROM pg_constraint c
            JOIN pg_class t ON t.oid = c.conrelid
            JOIN pg_namespace n ON n.oid = t.relnamespace
            CROSS JOIN LATERAL unnest(c.conkey) WITH ORDINALITY AS k(attnum, seq)
            JOIN pg_attribute a ON a.attrelid = c.conrelid AND a.attnum = k.attnum
            WHERE c.contype::text = @type AND current_database() = @db AND n.nspname {0}
            ORDER BY n.nspname, t.relname, c.conname, k.seq";

        private const string ShowExportedKeys = @"SELECT current_database()::text AS pk_database_name, pn.nspname::text AS pk_schema_name,
                pt.relname::text AS pk_table_name, pa.attname::text AS pk_column_name,
                current_database()::text AS fk_database_name, fn.nspname::text AS fk_schema_name,
                ft.relname::text AS fk_table_name, fa.attname::text AS fk_column_name,
                k.seq AS key_sequence, c.conname::text AS fk_name, pk.conname::text AS pk_name
            FROM pg_constraint c
            JOIN pg_class ft ON ft.oid = c.conrelid
            JOIN pg_namespace fn ON fn.oid = ft.relnamespace
            JOIN pg_class pt ON pt.oid = c.confrelid
            JOIN pg_namespace pn ON pn.oid = pt.relnamespace
            CROSS JOIN LATERAL unnest(c.conkey, c.confkey) WITH ORDINALITY AS k(fk_attnum, pk_attnum, seq)
            JOIN pg_attribute fa ON fa.attrelid = c.conrelid AND fa.attnum = k.fk_attnum
            JOIN pg_attribute pa ON pa.attrelid = c.confrelid AND pa.attnum = k.pk_attnum
            LEFT JOIN pg_constraint pk ON pk.conrelid = c.confrelid AND pk.conindid = c.conindid AND pk.contype IN ('p', 'u')
            WHERE c.contype = 'f' AND current_database() = @db AND fn.nspname {0} AND pn.nspname {1}
            ORDER BY fn.nspname, ft.relname, c.conname, k.seq";

        private readonly SnowflakeDbConnection connection;

        public string CommandText { get; set; }

        public SnowflakeDbCommand(SnowflakeDbConnection connection)
        {
            this.connection = connection;
        }

        public object ExecuteScalar()
        {
            using (NpgsqlCommand command = Translate())
            {
                return command.ExecuteScalar();
            }
        }

        public SnowflakeDbDataReader ExecuteReader()
        {
            return new SnowflakeDbDataReader(Translate());
        }

        /// <summary>
        /// Unlike the real client, which sends CommandText to the warehouse unchanged, this stub
        /// rewrites it for PostgreSQL. A SHOW statement whose database name is not in double quotes
        /// misses ShowStatement and is passed on as written.
        /// </summary>
        private NpgsqlCommand Translate()
        {
            NpgsqlCommand command = new NpgsqlCommand { Connection = connection.Connection };
            Match show = ShowStatement.Match(CommandText);
            if (!show.Success)
            {
                string sql = InformationSchemaView.Replace(CommandText, view =>
                    "(SELECT * FROM information_schema." + view.Groups[1].Value + " WHERE table_schema "
                    + string.Format(OwnSchemas, "table_schema") + ") AS " + view.Groups[1].Value);
                command.CommandText = StringCast.Replace(sql, "::text");
                return command;
            }

            string kind = Regex.Replace(show.Groups[1].Value.ToUpperInvariant(), "\\s+", " ");
            string nspname = string.Format(OwnSchemas, "n.nspname");
            switch (kind)
            {
                case "SCHEMAS":
                    command.CommandText = string.Format(ShowSchemas, nspname);
                    break;
                case "TABLES":
                    command.CommandText = string.Format(ShowTables, nspname);
                    break;
                case "EXPORTED KEYS":
                    command.CommandText = string.Format(ShowExportedKeys, string.Format(OwnSchemas, "fn.nspname"), string.Format(OwnSchemas, "pn.nspname"));
                    break;
                default:
                    command.CommandText = string.Format(ShowKeys, nspname);
                    command.Parameters.AddWithValue("type", kind == "PRIMARY KEYS" ? "p" : "u");
                    break;
            }
            // The catalog queries compare current_database() with this name, so SHOW ... IN
            // another database gives no rows in this stub, where the warehouse would list that
            // database's objects.
            command.Parameters.AddWithValue("db", show.Groups[2].Value.Replace("\"\"", "\""));
            return command;
        }

        public void Dispose()
        {
        }
    }
}
