/*
 * Turns command-line arguments into a checked list of commands and carries out the help, version
 * and license commands. CommandList.Parse drives a CommandLineTokenReader: each Read moves to a
 * command token, and Command.Parse recognises it and hands the same reader to option parsing. The
 * loop then continues from wherever option parsing leaves the reader. Once all tokens are
 * consumed, CheckInvalids decides which commands may be combined and sets the help, version and
 * license flags. DoLicense depends on that check, since it takes the first command as the license
 * command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValbeVan.LicenseManager;

namespace ValbeVan
{
    /// <summary>
    /// One parsed command, holding its lower-cased name, its enum code and its options, all set
    /// once during parsing.
    /// </summary>
    public class Command
    {
        public string CommandName { get; private set; }
        public CommandEnum CommandCode { get; private set; }
        public CommandOption[] Options { get; private set; }

        // Creates a command object from a command name.
        //
        private Command(string command)
        {
            // The name is lower-cased here, so CommandName and the duplicate check in CommandList
            // never depend on how the user typed it.
            CommandName = command.ToLowerInvariant();
            CommandCode = CommandName.ParseCommand();
        }

        private static Command ParseCommand(string command, CommandLineTokenReader reader)
        {
            // The command name and the option set both come from the command argument, so help and
            // version get their own code and options even when the token was "-h" or "--version".
            Command result = new Command(command);
            // The same reader is passed on, so whatever tokens option parsing consumes are skipped
            // by the outer loop in CommandList.Parse.
            result.Options = CommandOption.ParseOptions(command.ParseCommand(), reader);

            return result;
        }

        public static Command Parse(CommandLineTokenReader reader)
        {
            Command result;

            // Matches the current token ignoring case; reader.Token throws if no token is current,
            // so Read must have returned true first.
            switch (reader.Token().ToLower())
            {
                case "connect":
                    // The five named commands pass their own token, which the constructor
                    // lower-cases, so CHECK and check parse alike.
                    result = ParseCommand(reader.Token(), reader);
                    break;
                case "check":
                    result = ParseCommand(reader.Token(), reader);
                    break;
                case "license":
                    result = ParseCommand(reader.Token(), reader);
                    break;
                case "log":
                    result = ParseCommand(reader.Token(), reader);
                    break;
                case "output":
                    result = ParseCommand(reader.Token(), reader);
                    break;
                case "-?":
                case "-h":
                case "--help":
                    result = ParseCommand("help", reader);
                    break;
                case "-v":
                case "--version":
                    result = ParseCommand("version", reader);
                    break;
                default:
                    // An unknown token stops parsing with an exception that names it, for example
                    // Unrecognized command foo on command line.
                    string command = reader.Token();
                    throw new Exception($"Unrecognized command {command} on command line");
            }

            return result;
        }

        /// <summary>
        /// Writes fixed usage text to standard output; it reads no arguments and changes no state.
        /// </summary>
        public static void ShowHelp()
        {
            Console.WriteLine("Snowflake Data Integrity Console Commands");
            Console.WriteLine("--------------------------------------------------------------------------");
            Console.WriteLine("CHECK         Set integrity check options");
            Console.WriteLine("  --ignore | -i [pk|fk|uc]     Ignore PKs, FKs or UCs");
            Console.WriteLine("  --missing | -m [pk|uc]       Analyze missing PKs or UCs");
            Console.WriteLine("  --warn | -w [uc|fk]          Warn on nullable UCs or FKs");
            Console.WriteLine("  --null-ignore | -n           Ignore null values in FKs");
            Console.WriteLine();
            Console.WriteLine("CONNECT       Set database connection options");
            Console.WriteLine("  --file | -f <name>           Set database connection configuration file");
            Console.WriteLine();
            Console.WriteLine("LICENSE       Set/view license options");
            Console.WriteLine("  --show | -s                  Show license/registration information");
            Console.WriteLine("  --transfer | -t              Transfer registration to current machine");
            Console.WriteLine("  --update | -u <id>           Update registration ID");
            Console.WriteLine();
            Console.WriteLine("LOG           Set logging options");
            Console.WriteLine("  --file | -f <name>           Set log file name");
            Console.WriteLine("  --format | -r <file-format>  Set log file format");
            Console.WriteLine("        <file-format> can be: [tab|csv|pipe|xml|json]");
            Console.WriteLine("  --level | -l <log-level>     Set logging level");
            Console.WriteLine("        <log-level> can be: [none|critical|error|warning|info]");
            Console.WriteLine();
            Console.WriteLine("OUTPUT        Set output options");
            Console.WriteLine("  --file | -f <name>           Set output report file name");
            Console.WriteLine("  --format | -r <file-format>  Set output report format");
            Console.WriteLine("        <file-format> can be: [tab|csv|pipe|xml|json]");
            Console.WriteLine();
            Console.WriteLine("--HELP|-H|-?  Help screen");
            Console.WriteLine();
            Console.WriteLine("--VERSION|-V  Application version information");
            Console.WriteLine();
        }

        public static void ShowVersion()
        {
            // The version shown is the executing assembly's version number in four parts, for
            // example 1.2.0.0.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            Console.WriteLine("sdi-cmd Snowflake Data Integrity Console");
            Console.WriteLine("version " + version);
            Console.WriteLine("----------------------------------------");
        }

        /// <summary>
        /// Expects CheckInvalids to have run, so that the license command is the only entry and
        /// commands[0] is that command.
        /// </summary>
        public static void DoLicense(CommandList commands)
        {
            Command licenseCommand = commands[0];

            // Rejects both zero options and several, while CheckInvalids only rules out more than
            // one.
            if (licenseCommand.Options.Length != 1)
            {
                throw new Exception("LICENSE command requires exactly one parameter at a time.");
            }

            // Option names are compared in lower case; any name other than show, transfer or
            // update falls through and does nothing.
            if (licenseCommand.Options[0].OptionName.ToLowerInvariant() == "show")
            {
                DoShowLicense();
            }
            else if (licenseCommand.Options[0].OptionName.ToLowerInvariant() == "transfer")
            {
                DoTransferLicense();
            }
            else if (licenseCommand.Options[0].OptionName.ToLowerInvariant() == "update")
            {
                // Takes the first value of the update option, trimmed of surrounding spaces, as
                // the new subscription ID, so the option must carry at least one value.
                DoUpdateLicense(licenseCommand.Options[0].Values[0].Trim());
            }
        }

        private static void DoShowLicense()
        {
            // A null or empty subscription ID counts as no registered license.
            License license = License.Load(false);
            Console.WriteLine(string.IsNullOrEmpty(license.SubscriptionID) ? "No license is registered." : "Registered subscription ID: " + license.SubscriptionID);
        }

        private static void DoTransferLicense()
        {
            License license = License.Load(false);
            if (string.IsNullOrEmpty(license.SubscriptionID))
            {
                Console.WriteLine("No license is registered.");
                return;
            }
            // Re-submits the currently stored subscription ID through License.ChangeLicense, the
            // step the help text describes as transferring registration to the current machine.
            ShowRegistration(License.ChangeLicense(license.SubscriptionID));
        }

        private static void DoUpdateLicense(string subscriptionID)
        {
            ShowRegistration(License.ChangeLicense(subscriptionID));
        }

        /// <summary>
        /// Turns a failed registration result into an exception carrying its response code, error
        /// text and action; on success it only prints a confirmation.
        /// </summary>
        private static void ShowRegistration(ICalreNoResult result)
        {
            if (result.ErrorOccurred)
            {
                throw new Exception($"License registration failed: response code {result.ResponseCode}, {((CalreNoError)result).Error} {result.Action}");
            }
            Console.WriteLine("License registered.");
        }
    }

    /// <summary>
    /// The flags are set by CheckInvalids at the end of Parse, so they read false until Parse has
    /// run.
    /// </summary>
    public class CommandList : List<Command>
    {
        public bool IsHelpCommand { get; private set; }
        public bool IsVersionCommand { get; private set; }
        public bool IsLicenseCommand { get; private set; }

        /// <summary>
        /// Fills this instance and returns it; parsing stops with an exception at the first
        /// unrecognized token or repeated command.
        /// </summary>
        public CommandList Parse(string[] args)
        {
            SortedList<string, Command> commandTable = new SortedList<string, Command>();

            using (CommandLineTokenReader reader = new CommandLineTokenReader(args))
            {
                while (reader.Read())
                {
                    Command cmd = Command.Parse(reader);

                    // Duplicates are found by command name, so -h and --help together fail because
                    // both parse to help.
                    if (commandTable.ContainsKey(cmd.CommandName.ToLowerInvariant()))
                    {
                        throw new Exception("Command can only be specified once: " + cmd.CommandName);
                    }

                    commandTable.Add(cmd.CommandName.ToLowerInvariant(), cmd);
                    Add(cmd);
                }
            }

            // Combination rules run only after every token is read, so a conflicting command that
            // comes later is still caught.
            CheckInvalids();

            return this;
        }

        /// <summary>
        /// Help is checked first, so help given together with version reports the HELP error.
        /// </summary>
        private void CheckInvalids()
        {
            if (this.ContainsCommand(CommandEnum.Help))
            {
                IsHelpCommand = true;

                if (this.Count > 1)
                {
                    throw new Exception("HELP command cannot be used with other commands.");
                }
            }

            if (this.ContainsCommand(CommandEnum.Version))
            {
                IsVersionCommand = true;

                if (this.Count > 1)
                {
                    throw new Exception("VERSION command cannot be used with other commands.");
                }
            }

            if (this.ContainsCommand(CommandEnum.License))
            {
                IsLicenseCommand = true;

                if (this.Count > 1)
                {
                    throw new Exception("LICENSE command cannot be used with other commands.");
                }

                // Count is already known to be one here, so this[0] is the license command, and a
                // second option throws ArgumentException.
                if (this[0].Options.Length > 1)
                {
                    throw new ArgumentException("LICENSE command can only execute one option at a time.");
                }
            }
        }
    }
}
