using System;
using System.IO;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValbeVan.Tests
{
    /// <summary>
    /// A PostgreSQL database with one violation of each kind, and a connection file naming it. The
    /// server comes from PGHOST, PGPORT, PGUSER and PGPASSWORD (default localhost:5432, postgres).
    /// </summary>
    public class TestDatabase
    {
        public const string Name = "valbevan_test";

        public static readonly string Host = Environment.GetEnvironmentVariable("PGHOST") ?? "localhost";
        public static readonly string Port = Environment.GetEnvironmentVariable("PGPORT") ?? "5432";
        public static readonly string User = Environment.GetEnvironmentVariable("PGUSER") ?? "postgres";
        public static readonly string Password = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres";

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "valbevan-tests-" + Guid.NewGuid().ToString("N"));
        public string ConnFile { get; }

        public TestDatabase()
        {
            Execute("postgres", "DROP DATABASE IF EXISTS " + Name + " WITH (FORCE); CREATE DATABASE " + Name + ";");
            // PostgreSQL enforces the keys that the warehouse only declares: the duplicate keys live
            // in a table that inherits from the keyed one, the orphan rows come before a NOT VALID
            // foreign key.
            Execute(Name, @"CREATE SCHEMA sales;
                CREATE TABLE sales.customer (id int PRIMARY KEY, email text UNIQUE, name text);
                CREATE TABLE sales.customer_extra () INHERITS (sales.customer);
                INSERT INTO sales.customer VALUES (1, 'a@x', 'A'), (2, 'b@x', 'B');
                INSERT INTO sales.customer_extra VALUES (1, 'c@x', 'duplicate id'), (3, 'b@x', 'duplicate email');
                CREATE TABLE sales.orders (id int PRIMARY KEY, customer_id int, note text);
                INSERT INTO sales.orders VALUES (10, 1, 'ok'), (11, 99, 'no parent'), (12, NULL, 'null key');
                ALTER TABLE sales.orders ADD CONSTRAINT orders_customer_fk FOREIGN KEY (customer_id) REFERENCES sales.customer (id) NOT VALID;
                CREATE TABLE public.nokeys (x int);");

            Directory.CreateDirectory(Folder);
            ConnFile = Path.Combine(Folder, "conn.json");
            File.WriteAllText(ConnFile, $@"{{ ""HOST"": ""{Host}"", ""PORT"": ""{Port}"", ""USER"": ""{User}"", ""PASSWORD"": ""{Password}"", ""DB"": ""{Name}"", ""ACCOUNT"": ""test"", ""WAREHOUSE"": ""test"" }}");
        }

        internal static void Execute(string database, string sql)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection($"Host={Host};Port={Port};Username={User};Password={Password};Database={database}"))
            {
                conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<TestDatabase> { }
}
