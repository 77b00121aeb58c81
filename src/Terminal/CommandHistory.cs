using System.Collections.Generic;

namespace MotionControlInterface.Terminal
{
    /// <summary>
    /// The commands entered in the terminal, newest first. CurrentIndex is the entry being shown
    /// while browsing (-1: not browsing); CurrentCommand keeps the line typed before browsing began.
    /// </summary>
    public class CommandHistory
    {
        private List<string> commands = new List<string>();

        public int CurrentIndex { get; set; }
        public string CurrentCommand { get; set; }

        public CommandHistory()
        {
            CurrentIndex = -1;
            CurrentCommand = string.Empty;
        }

        public void AddCommandToHistory(string command)
        {
            commands.Insert(0, command);
        }

        public void ClearHistory()
        {
            commands.Clear();
        }

        /// <summary>
        /// Entry indexNumber (0 is the newest), or an empty string where there is none.
        /// </summary>
        public string GetCommand(int indexNumber)
        {
            if (indexNumber < 0 || indexNumber >= commands.Count)
                return string.Empty;
            return commands[indexNumber];
        }

        /// <summary>
        /// Steps to the next older command and returns it; stays on the oldest one. With an empty
        /// history the typed line comes back.
        /// </summary>
        public string GetNext()
        {
            if (commands.Count == 0)
                return CurrentCommand;
            if (CurrentIndex < commands.Count - 1)
                CurrentIndex++;
            return commands[CurrentIndex];
        }

        /// <summary>
        /// Steps to the next newer command and returns it; past the newest it returns the line
        /// typed before browsing.
        /// </summary>
        public string GetPrevious()
        {
            if (CurrentIndex > -1)
                CurrentIndex--;
            if (CurrentIndex == -1)
                return CurrentCommand;
            return commands[CurrentIndex];
        }

        public void RemoveFromCommandHistory(int indexNumber)
        {
            if (indexNumber < 0 || indexNumber >= commands.Count)
                return;
            commands.RemoveAt(indexNumber);
            if (CurrentIndex >= commands.Count)
                CurrentIndex = commands.Count - 1;
        }
    }
}
