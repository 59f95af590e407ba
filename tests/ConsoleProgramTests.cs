/*
 * Drives the built console program end to end: Run starts its assembly under mono in a separate
 * process with every argument quoted, waits for it to exit and returns the exit code with standard
 * output and error joined. Tests point it at the connection file of the shared TestDatabase
 * fixture, which the "database" collection hands to every class in it. They check the exit code,
 * the console text, the log and the report. Codes flattens a JSON report into one "code obj desc"
 * string per finding, so the seeded violations can be matched as whole lines. LicenseTests calls
 * Run as well, which is why it is internal and static.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace ValbeVan.Tests
{
    /// <summary>
    /// Runs the console program as a user does, in a process of its own.
    /// </summary>
    [Collection("database")]
    public class ConsoleProgramTests
    {
        /// <summary>
        /// The fixture is built once for the collection; tests write their reports and logs under
        /// its Folder and connect through its ConnFile.
        /// </summary>
        private readonly TestDatabase db;

        public ConsoleProgramTests(TestDatabase db)
        {
            this.db = db;
        }

        /// <summary>
        /// Takes the arguments as a user would type them after the program name and returns only
        /// after the process has exited; both streams come back together, so an error message can
        /// be checked whichever stream the program writes it to.
        /// </summary>
        internal static (int ExitCode, string Output) Run(params string[] args)
        {
            // Each argument is wrapped in double quotes and joined with spaces, so Run("--file",
            // "a b") passes "a b" as one argument rather than two; the assembly path is quoted the
            // same way.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // MONO_IOMAP=all makes Mono resolve Windows-style paths, with backslashes or
            // mismatched case, on a case-sensitive file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // Standard output is read to its end before standard error, so the text holds all
                // of one and then all of the other, not the order in which lines were written.
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                // ExitCode is read only after the wait, since reading it while the process still
                // runs throws.
                process.WaitForExit();
                return (process.ExitCode, output);
            }
        }

        /// <summary>
        /// Returns, in report order, each entry of the report's exceptions array as code, obj and
        /// desc joined by single spaces; an entry missing any of these properties makes GetProperty
        /// throw.
        /// </summary>
        private string[] Codes(string report)
        {
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(report)))
            {
                return doc.RootElement.GetProperty("exceptions").EnumerateArray()
                    .Select(e => e.GetProperty("code").GetString() + " " + e.GetProperty("obj").GetString() + " " + e.GetProperty("desc").GetString())
                    .ToArray();
            }
        }

        [Theory]
        [InlineData("--help")]
        [InlineData("-h")]
        [InlineData("-?")]
        public void HelpShowsTheHelpScreen(string help)
        {
            var result = Run(help);

            Assert.Equal(0, result.ExitCode);
            // All three help switches must print the same screen; the text matched is one option
            // row, its spacing included.
            Assert.Contains("--null-ignore | -n           Ignore null values in FKs", result.Output);
        }

        [Fact]
        public void VersionShowsTheBanner()
        {
            var result = Run("--version");

            Assert.Equal(0, result.ExitCode);
            // The banner must carry the assembly's own version number, so the check keeps up with
            // any change to it.
            Assert.Contains("version " + typeof(Program).Assembly.GetName().Version, result.Output);
        }

        [Fact]
        public void ValidationRunWritesEveryFindingToTheReportAndTheLog()
        {
            string report = Path.Combine(db.Folder, "run-report.json");
            string log = Path.Combine(db.Folder, "run.log");

            // --missing pk uc and --warn uc fk add the missing-key and nullable-key warnings to
            // the default checks; connect, output and log each take their own --file.
            var result = Run("check", "--missing", "pk", "uc", "--warn", "uc", "fk", "connect", "--file", db.ConnFile,
                "output", "--file", report, "--format", "json", "log", "--file", log, "--level", "debug");

            Assert.Equal(0, result.ExitCode);
            string[] codes = Codes(report);
            Assert.Contains("E-0001 sales.customer.customer_pkey Duplicate Primary Key values found: ('1')", codes);
            Assert.Contains("E-0002 sales.customer.customer_email_key Duplicate Unique Constraint values found: ('b@x')", codes);
            Assert.Contains("E-0003 sales.orders.orders_customer_fk Foreign Key values not found in sales.customer: ('99')", codes);
            // Without --null-ignore, the orders row whose customer_id is NULL is reported too, as
            // (NULL), beside the row that points at the missing customer 99.
            Assert.Contains("E-0003 sales.orders.orders_customer_fk Foreign Key values not found in sales.customer: (NULL)", codes);
            Assert.Contains("W-0126 VALBEVAN_TEST.sales.customer.customer_email_key Table has a nullable unique constraint.", codes);
            Assert.Contains("W-0212 VALBEVAN_TEST.sales.orders.orders_customer_fk Table has a nullable foreign key constraint.", codes);
            Assert.Contains("W-0256 sales.orders Table does not have unique constraint defined.", codes);
            // The missing-key query lists the database's own tables only, not the system catalogs.
            Assert.Equal(new[] { "W-0184 public.nokeys", "W-0184 sales.customer_extra" },
                codes.Where(c => c.StartsWith("W-0184")).Select(c => c.Substring(0, c.IndexOf(" Table"))).OrderBy(c => c));
            // Nine findings are matched by text above, so the count of 11 also fails the test if
            // findings beyond them appear or go away.
            Assert.Equal(11, codes.Length);
            // At debug level the log records the end of each multirow query, with the line's
            // fields separated by tabs.
            Assert.Contains("\tDebug\tEnd execute multirow command [Database::ExecuteDataTable].", File.ReadAllText(log));
        }

        [Fact]
        public void NullIgnoreLeavesOutRowsWithANullForeignKey()
        {
            string report = Path.Combine(db.Folder, "null-ignore.json");

            // This run ignores pk and uc, which leaves only the foreign-key check, and -n drops
            // the NULL customer_id row, so exactly the finding for customer 99 must remain.
            var result = Run("check", "-i", "pk", "uc", "-n", "connect", "-f", db.ConnFile, "output", "-f", report, "-r", "json");

            Assert.Equal(0, result.ExitCode);
            Assert.Equal(new[] { "E-0003 sales.orders.orders_customer_fk Foreign Key values not found in sales.customer: ('99')" }, Codes(report));
        }

        [Theory]
        [InlineData("tab", "Exception_Code\tException_Type", "E-0001\tERROR\tPRIMARY KEY\tsales.customer.customer_pkey\t(\"id\")\t")]
        [InlineData("csv", "\"Exception_Code\", \"Exception_Type\"", "\"E-0001\", \"ERROR\", \"PRIMARY KEY\", \"sales.customer.customer_pkey\", \"(\"\"id\"\")\"")]
        [InlineData("pipe", "Exception_Code|Exception_Type", "E-0001|ERROR|PRIMARY KEY|sales.customer.customer_pkey|(\"id\")|")]
        [InlineData("xml", "<exceptions>", "<obj>sales.customer.customer_pkey</obj>")]
        public void EachReportFormatWritesItsForm(string format, string header, string finding)
        {
            string report = Path.Combine(db.Folder, "report." + format);

            // --ignore uc fk leaves only the primary-key check, so each format must hold the
            // E-0001 finding for customer_pkey with its column list ("id") quoted as that format
            // requires; csv doubles the inner quotes.
            var result = Run("check", "--ignore", "uc", "fk", "connect", "--file", db.ConnFile, "output", "--file", report, "--format", format);

            Assert.Equal(0, result.ExitCode);
            string text = File.ReadAllText(report);
            Assert.Contains(header, text);
            Assert.Contains(finding, text);
        }

        [Theory]
        [InlineData(FileFormatEnum.Tab)]
        [InlineData(FileFormatEnum.Csv)]
        [InlineData(FileFormatEnum.Json)]
        [InlineData(FileFormatEnum.Xml)]
        public void AFindingWithNoColumnListIsWritten(FileFormatEnum format)
        {
            // As a validation row whose exception_columns is NULL gives it.
            ValidationException finding = ValidationException.Create("W-0184", "WARNING", "PRIMARY KEY", "public.nokeys", null, "Table does not have primary key defined.");

            // Only the object name is checked: the point is that each format turns a finding with
            // a null column list into text instead of throwing.
            Assert.Contains("public.nokeys", finding.ToString(format));
        }

        [Fact]
        public void AJsonLogWithLoggingOffEndsTheRunCleanly()
        {
            string report = Path.Combine(db.Folder, "quiet.json");

            // A JSON log at level none must leave the console empty and the exit code zero.
            var result = Run("check", "connect", "--file", db.ConnFile, "output", "--file", report, "--format", "json", "log", "--format", "json", "--level", "none");

            Assert.Equal(0, result.ExitCode);
            Assert.Equal("", result.Output);
        }

        [Theory]
        [InlineData("Unrecognized command verify on command line", "verify")]
        [InlineData("Command can only be specified once: check", "check", "check")]
        [InlineData("HELP command cannot be used with other commands.", "--help", "check")]
        [InlineData("VERSION command cannot be used with other commands.", "check", "-v")]
        [InlineData("LICENSE command cannot be used with other commands.", "license", "--show", "check")]
        [InlineData("CONNECT command is required", "output", "--file", "r.txt")]
        [InlineData("OUTPUT --FILE option is required", "connect", "--file", "c.json", "output", "--format", "csv")]
        [InlineData("Invalid value on CHECK --IGNORE option", "check", "--ignore", "xx")]
        [InlineData("Invalid option on CHECK command", "check", "--file", "x")]
        [InlineData("Invalid option on CONNECT command", "connect", "c.json")]
        [InlineData("Invalid file format specified.", "output", "--format", "doc")]
        [InlineData("Invalid logging level specified.", "log", "-l", "loud")]
        public void ErrorsPrintTheirMessageAndExitNonZero(string message, params string[] args)
        {
            // The first InlineData value is the expected message and the rest become the
            // arguments, so each case runs the program with only the offending command line.
            var result = Run(args);

            Assert.NotEqual(0, result.ExitCode);
            // The whole trimmed output must equal the message, so any extra text printed before or
            // after it fails the case.
            Assert.Equal(message, result.Output.Trim());
        }
    }
}
