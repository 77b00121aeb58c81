using System.Collections.Generic;
using System.Text;

namespace MotionControlInterface.Terminal
{
    /// <summary>
    /// Help text for one terminal command, read from GlobalResources/Files/ConsoleCommands.xml.
    /// </summary>
    public class CommandHelp
    {
        public string Command { get; set; }
        public string CommandDescription { get; set; }
        public string CommandArguments { get; set; }
        /// <summary>
        /// One "syntax : description" line per Syntax node of the command.
        /// </summary>
        public List<string> CommandDetails { get; set; }
        /// <summary>
        /// Internal commands are left out of the plain "help" listing.
        /// </summary>
        public bool IsInternalCommand { get; set; }

        /// <summary>
        /// The one-line entry of the "help" listing.
        /// </summary>
        public string ShortDescription()
        {
            return Command + " : " + CommandDescription;
        }

        /// <summary>
        /// The full entry shown by "help command"; lines end in '\r' like the rest of the
        /// terminal's output.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Command + " " + CommandArguments + "\r");
            sb.Append(CommandDescription + "\r");
            if (CommandDetails != null)
            {
                foreach (string detail in CommandDetails)
                    sb.Append(detail + "\r");
            }
            return sb.ToString();
        }
    }
}
