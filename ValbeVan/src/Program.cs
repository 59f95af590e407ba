/*
 * Parses the arguments into commands and answers help, version or licence commands at once.
 * Otherwise it loads the options, logging and database settings, then runs connect, cache, load,
 * validate, report and close on one Database in that order. Any exception ends the run with its
 * message on the console and exit code 1.
 */
using System;

namespace ValbeVan
{
    public static class Program
    {
        /// <summary>
        /// Runs the typed commands; an error's message goes to the console and the exit code is 1.
        /// </summary>
        public static int Main(string[] args)
        {
            try
            {
                CommandList commands = new CommandList().Parse(args);

                // Help is tested first, so it wins over version and licence when several are
                // typed.
                if (commands.IsHelpCommand)
                {
                    Command.ShowHelp();
                }
                else if (commands.IsVersionCommand)
                {
                    Command.ShowVersion();
                }
                else if (commands.IsLicenseCommand)
                {
                    Command.DoLicense(commands);
                }
                else
                {
                    Options options = Options.Load(commands);
                    Log.Config(options);
                    DatabaseConfig config = DatabaseConfig.Load(options.ConnFile, options);
                    Database.Create(config, null).Connect().Cache().Load().Validate()
                        .OutputReport(config.OutputFile, config.OutputFormat).Close();
                    // Skipped when any step throws, since the catch returns straight away.
                    Log.End();
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
