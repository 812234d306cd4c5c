#region

using System;
using CommandLine;
using CommandSavvy;

#endregion

namespace CommandRunner.Console.Command
{
    public class SingleCommandOptions : SavvyCommandOptions
    {
        [Option('c', "command", HelpText = "The command to run", Required = true)]
        public string Command { get; set; }

        [Option('s', "server", HelpText = "The server on which to run the command")]
        public string Server { get; set; }

        /// <summary>
        /// Nullable so that leaving the option out is distinguishable from giving port 0.
        /// </summary>
        [Option('p', "port", HelpText = "The port on the server where the command will be sent")]
        public int? Port { get; set; }

        [Option('w', "workdir", HelpText = "The working directory in which to execute the command")]
        public string WorkDir { get; set; }

        /// <summary>
        /// Plain bool switches: present means true, absent means false.
        /// </summary>
        [Option('i', "interactive", HelpText = "Treat this as an interactive process")]
        public bool Interactive { get; set; }

        /// <summary>
        /// Forwarded as monitorSuccess to the single command configuration.
        /// </summary>
        [Option('m', "monitor", HelpText = "Monitor the success of the command.  Should the outcome of this command influence the return result?")]
        public bool Monitor { get; set; }

    }
}
