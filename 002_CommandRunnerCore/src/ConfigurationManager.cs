/*
 * Builds the command list that a runner reads. The list comes either from one command built from
 * arguments or from an XML file deserialized into a SimpleCommandList. Both classes fill
 * CommandList once, in their constructor, and never change it afterwards.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using CommandRunner.Model;

namespace CommandRunner.Core
{
	public class ConfigurationManagerSingleCommand : ICommandRunnerConfigurationManager
	{
		public SimpleCommandList CommandList { get; private set; }

		public ConfigurationManagerSingleCommand(SimpleCommand simpleCommand)
		{
			var list = new SimpleCommandList();

			list.Add(simpleCommand);

			CommandList = list;
		}

		/// <summary>
		/// Builds one command from loose arguments. A null server makes Runner run it locally, and
		/// a null port leaves SimpleCommand's own default Port in place.
		/// </summary>
		public ConfigurationManagerSingleCommand(string command, string server, int? port, string workingDirectory, bool interactive, bool monitorSuccess = true)
		{
			var simpleCommand = new SimpleCommand();

			simpleCommand.Execute = command;
			simpleCommand.Server = server;
			if (port != null)
			{
				simpleCommand.Port = port.Value;
			}
			simpleCommand.Monitor = monitorSuccess;
			// A single command always blocks the runner until it has been reported.
			simpleCommand.Wait = true;
			simpleCommand.WorkingDirectory = workingDirectory;
			simpleCommand.InteractiveWindow = interactive;
			
			var list = new SimpleCommandList();

			list.Add(simpleCommand);

			CommandList = list;
		}

	}

	public class ConfigurationManagerXML : ICommandRunnerConfigurationManager
	{
		public SimpleCommandList CommandList { get; private set; }

		public ConfigurationManagerXML(string xmlFilePath)
		{
			CommandList = Deserialize(xmlFilePath);
		}

		private SimpleCommandList Deserialize(string xmlFilePath)
		{
			var serializer = new XmlSerializer(typeof(SimpleCommandList));

			using (TextReader reader = new StreamReader(xmlFilePath))
			using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
			{
				return (SimpleCommandList)serializer.Deserialize(xmlReader);
			}
		}
	}

}
