using System.Collections.Generic;
using System.Linq;

namespace ValbeVan
{
    /// <summary>
    /// One option of a command with the values that follow it, such as "--ignore pk fk".
    /// </summary>
    public class CommandOption
    {
        // Long and short forms of each command's options, as Command.ShowHelp lists them.
        private static readonly Dictionary<CommandEnum, string[][]> KnownOptions = new Dictionary<CommandEnum, string[][]>
        {
            { CommandEnum.Check, new[] { new[] { "ignore", "i" }, new[] { "missing", "m" }, new[] { "warn", "w" }, new[] { "null-ignore", "n" } } },
            { CommandEnum.Connect, new[] { new[] { "file", "f" } } },
            { CommandEnum.License, new[] { new[] { "show", "s" }, new[] { "transfer", "t" }, new[] { "update", "u" } } },
            { CommandEnum.Log, new[] { new[] { "file", "f" }, new[] { "format", "r" }, new[] { "level", "l" } } },
            { CommandEnum.Output, new[] { new[] { "file", "f" }, new[] { "format", "r" } } },
        };

        private static readonly string[] CommandWords = { "connect", "check", "license", "log", "output", "-?", "-h", "--help", "-v", "--version" };

        public string OptionName { get; private set; }
        public string[] Values { get { return values.ToArray(); } }

        private List<string> values = new List<string>();

        private CommandOption() { }

        /// <summary>
        /// Reads the options after the command word up to the next command word. An unknown option
        /// keeps its own name, without dashes, for the caller to reject; values before the first
        /// option go into an option with an empty name.
        /// </summary>
        public static CommandOption[] ParseOptions(CommandEnum command, CommandLineTokenReader reader)
        {
            List<CommandOption> options = new List<CommandOption>();

            while (reader.Peek() != null && !reader.Peek().In(CommandWords))
            {
                reader.Read();
                string token = reader.Token();

                if (token.StartsWith("-"))
                {
                    options.Add(new CommandOption() { OptionName = GetOptionName(command, token) });
                }
                else
                {
                    if (options.Count == 0)
                    {
                        options.Add(new CommandOption() { OptionName = "" });
                    }
                    options[options.Count - 1].values.Add(token);
                }
            }

            return options.ToArray();
        }

        private static string GetOptionName(CommandEnum command, string token)
        {
            string name = token.TrimStart('-');
            string[][] known;

            if (KnownOptions.TryGetValue(command, out known))
            {
                // "--name" is matched against the long forms and "-x" against the short forms.
                string[] option = known.FirstOrDefault(o => token.StartsWith("--") ? name.In(o[0]) : name.In(o[1]));
                if (option != null)
                {
                    return option[0];
                }
            }

            return name;
        }
    }
}
