#region

using System;
using CommandRunner.Console;
using CommandRunner.Console.Command;
using CommandRunner.Core;
using CommandSavvy;

#endregion

namespace CommandRunner.Console.Command
{
    /// <summary>
    /// Console command that runs one command built from the command-line options and reports it
    /// like the XML file command.
    /// </summary>
    public class SingleCommand : SavvyCommand
    {
        SingleCommandOptions SingleCommandOptions
        {
            // Throws InvalidCastException if Options is not a SingleCommandOptions.
            get { return (SingleCommandOptions) Options; }
        }

        public override string Key
        {
            get { return "singlecommand"; }
        }

        public override string Description
        {
            get { return "Run a single command"; }
        }

        public override int Execute()
        {
            var runner = SetupSingleCommandRunner(SingleCommandOptions.Command, SingleCommandOptions.Server, SingleCommandOptions.Port, SingleCommandOptions.WorkDir, SingleCommandOptions.Interactive, SingleCommandOptions.Monitor);
            // Subscribed before RunCommands, so every completed, skipped or failed result is
            // printed.
            runner.CommandCompleted +=
                CommandRunnerConsoleOutput.CommandOutput;

            runner.CommandSkipped +=
                CommandRunnerConsoleOutput.SkippedOutput;

            runner.CommandFailed +=
                CommandRunnerConsoleOutput.ErrorOutput;

            var commandStatus = runner.RunCommands();

            // Anything but Success yields exit code 2, so callers can tell failure from success
            // (0).
            if (commandStatus == Model.CommandExecutionStatus.Success)
                return 0;
            else
                return 2;
        }

        private static Runner SetupSingleCommandRunner(string command, string server, int? port, string workingDirectory, bool interactive, bool monitorSuccess)
        {
            // A null port or server is passed through unchanged; the configuration manager decides
            // what they mean.
            var configManager = new ConfigurationManagerSingleCommand(command, server, port, workingDirectory,interactive, monitorSuccess);
            var transport = new WCFDataTransport.CommandRunnerClient();
            return new Runner(configManager, transport);
        }
    }
}
