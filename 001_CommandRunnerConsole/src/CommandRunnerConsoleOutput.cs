#region

using System;
using CommandRunner.Model;

#endregion

namespace CommandRunner.Console
{
    public abstract class CommandRunnerConsoleOutput
    {
        /// <summary>
        /// One shared lock keeps colour change, writes and reset together, so results printed from
        /// several threads never interleave or take another's colour.
        /// </summary>
        private static readonly object _lock = new object();

        internal static void CommandOutput(CommandResult commandResult)
        {
            lock (_lock)
            {
                System.Console.ForegroundColor = ConsoleColor.Green;
                System.Console.WriteLine(commandResult.Command.Execute);
                System.Console.WriteLine(commandResult.Output);
                // Colour is reset inside the lock so the next writer starts from the default.
                System.Console.ResetColor();
            }
        }

        internal static void SkippedOutput(CommandResult commandResult)
        {
            lock (_lock)
            {
                System.Console.ForegroundColor = ConsoleColor.Yellow;
                // The extra newline keeps a blank line after a skipped command, matching the
                // spacing of the other outputs.
                System.Console.WriteLine("Command Skipped: " + commandResult.Command.Execute + "\n");
                System.Console.ResetColor();
            }
        }

        internal static void ErrorOutput(CommandResult commandResult)
        {
            lock (_lock)
            {
                System.Console.ForegroundColor = ConsoleColor.Red;
                System.Console.WriteLine(commandResult.Command.Execute);
                System.Console.WriteLine(commandResult.Output);
                System.Console.ResetColor();
            }
        }
    }
}
