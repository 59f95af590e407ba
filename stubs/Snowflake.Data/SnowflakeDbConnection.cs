// Stand-in for the warehouse client's connection: it opens a PostgreSQL connection through Npgsql.
// HOST, PORT (optional), USER, PASSWORD and DB are handed on; ACCOUNT, WAREHOUSE, SCHEMA,
// AUTHENTICATOR, CONNECTION_TIMEOUT and any other setting are accepted and have no effect here.
using System;
using System.Data.Common;
using Npgsql;

namespace Snowflake.Data.Client
{
    public class SnowflakeDbConnection : IDisposable
    {
        public string ConnectionString { get; set; }

        internal NpgsqlConnection Connection { get; private set; }

        public void Open()
        {
            DbConnectionStringBuilder settings = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            NpgsqlConnectionStringBuilder npgsql = new NpgsqlConnectionStringBuilder
            {
                Host = Setting(settings, "HOST"),
                Username = Setting(settings, "USER"),
                Password = Setting(settings, "PASSWORD"),
                Database = Setting(settings, "DB"),
            };
            if (Setting(settings, "PORT") != null)
            {
                npgsql.Port = int.Parse(Setting(settings, "PORT"));
            }
            Connection = new NpgsqlConnection(npgsql.ConnectionString);
            Connection.Open();
        }

        private static string Setting(DbConnectionStringBuilder settings, string key)
        {
            return settings.TryGetValue(key, out object value) ? (string)value : null;
        }

        public void Dispose()
        {
            Connection?.Dispose();
        }
    }
}
