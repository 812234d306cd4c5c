#region

using System;
using CommandRunner.Console.Command;
using CommandRunner.Core;
using CommandSavvy;

#endregion

namespace CommandRunner.Console.Command
{
    /// <summary>
    /// Console command that runs every command listed in an XML file through a WCF transport and
    /// maps the overall result to an exit code.
    /// </summary>
    public class XMLCommandFile : SavvyCommand
    {
        XMLCommandFileOptions XMLCommandFileOptions
        {
            // The cast assumes the options object was built as XMLCommandFileOptions; any other
            // type throws InvalidCastException.
            get { return (XMLCommandFileOptions) Options; }
        }

        public override string Key
        {
            get { return "xmlcommandfile"; }
        }

        public override string Description
        {
            get { return "Run all of the commands in the specified XML file"; }
        }

        public override int Execute()
        {
            var runner = SetupXmlCommandRunner(XMLCommandFileOptions.XmlPath);
            // Handlers are attached before RunCommands so that no result from the run goes
            // unreported.
            runner.CommandCompleted +=
                CommandRunnerConsoleOutput.CommandOutput;

            runner.CommandSkipped +=
                CommandRunnerConsoleOutput.SkippedOutput;

            runner.CommandFailed +=
                CommandRunnerConsoleOutput.ErrorOutput;

            var commandStatus = runner.RunCommands();

            // Exit code 0 only for Success; every other status returns 2.
            if (commandStatus == Model.CommandExecutionStatus.Success)
                return 0;
            else
                return 2;
        }

        private static Runner SetupXmlCommandRunner(string xmlPath)
        {
            var configManager = new ConfigurationManagerXML(xmlPath);
            var transport = new WCFDataTransport.CommandRunnerClient();
            return new Runner(configManager, transport);
        }
    }
}
