using System;

namespace ValbeVan
{
    /// <summary>
    /// Forward-only cursor over the argument array with one-step rewind; it starts before the first
    /// token.
    /// </summary>
    public class CommandLineTokenReader : IDisposable
    {
        private string[] tokens;
        private int pointer = -1;

        public CommandLineTokenReader(string[] tokens)
        {
            this.tokens = tokens;
            this.pointer = -1;
        }

        public void Dispose()
        {
            
        }

        /// <summary>
        /// Returns the next token without moving, or null at the end; before the first Read it
        /// returns the first token.
        /// </summary>
        public string Peek()
        {
            if (pointer < 0 && tokens.Length > 0)
            {
                return tokens[0];
            }
            else if (pointer < (tokens.Length - 1))
            {
                return tokens[pointer + 1];
            }
            else
            {
                return null;
            }
        }

        public bool Read()
        {
            pointer++;

            // Clamps to Length so repeated reads past the end stay at the end and keep returning
            // false.
            if (pointer >= tokens.Length)
            {
                pointer = tokens.Length;
                return false;
            }

            return true;
        }

        // Rewinds the reader to the previous token.
        // Returns false if the reader is rewound past the beginning.
        //
        public bool Back()
        {
            if (pointer <= -1)
            {
                pointer = -1;
                return false;
            }
            pointer--;
            return true;
        }

        public string Token()
        {
            // Throws if called before the first Read or after Read has passed the end.
            if ((pointer == -1) || (pointer >= tokens.Length))
            {
                throw new Exception("Command line parsing error");
            }
            return tokens[pointer];
        }
    }
}
