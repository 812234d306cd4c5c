using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CommandRunner.Model
{
    public enum CommandExecutionStatus
    {
        NotStarted,
        InProgress,
        Success,
        Failed,
        Skipped
    }

    /// <summary>
    /// One command as the XML file lists it; a command without a Server runs on this machine.
    /// </summary>
    public class SimpleCommand
    {
        public const int DefaultPort = 8000;

        public string Execute { get; set; }
        public string Server { get; set; }
        public int Port { get; set; } = DefaultPort;
        public bool Monitor { get; set; }
        public bool Wait { get; set; } = true;
        public string WorkingDirectory { get; set; }
        public bool InteractiveWindow { get; set; }
    }

    [XmlRoot("SimpleCommandList")]
    public class SimpleCommandList : List<SimpleCommand>
    {
    }

    public class CommandResult
    {
        public SimpleCommand Command { get; set; }
        public Guid CommandId { get; set; }
        public CommandExecutionStatus Status { get; set; }
        public string Output { get; set; }
    }
}
