using System;
using System.Linq;
using CommandLine;
using CommandSavvy;

namespace CommandRunner.Console.Command
{
    public class XMLCommandFileOptions : SavvyCommandOptions
    {
        /// <summary>
        /// Required, so parsing fails before Execute if no path is given.
        /// </summary>
        [Option('x', "xmlpath", HelpText = "The path to a XML file to run commands from", Required = true)]
        public string XmlPath { get; set; }
    }
}
