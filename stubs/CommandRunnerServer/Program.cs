// Stand-in for a CommandRunner server, the separate program that runs on the remote machines and
// is not in this repository. Started with a port (default SimpleCommand.DefaultPort), it listens on
// loopback at http://localhost:PORT/CommandRunner, reads and answers the SOAP 1.1 messages that
// BasicHttpBinding sends for the three operations of WCFDataTransport.ICommandRunnerService, and
// runs each command through the project's ProcessCommand (so through the cmd.exe stand-in), kept
// apart by CommandId.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using CommandRunner.Model;

namespace CommandRunnerServer
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private static readonly ConcurrentDictionary<Guid, CommandResult> Commands = new ConcurrentDictionary<Guid, CommandResult>();

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : SimpleCommand.DefaultPort;
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://localhost:{0}/CommandRunner/", port));
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/CommandRunner/", port));
            listener.Start();
            Console.WriteLine("CommandRunner stand-in server listening on port " + port);
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            var operation = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
            var argument = operation.Elements().First();
            object result;
            switch (operation.Name.LocalName)
            {
                case "StartCommand":
                    var commandResult = (CommandResult)Read(argument, typeof(CommandResult));
                    Commands[commandResult.CommandId] = commandResult;
                    Console.WriteLine("Running " + commandResult.CommandId + ": " + commandResult.Command.Execute);
                    new CommandRunner.ProcessCommand.ProcessCommand(commandResult).RunCommand();
                    result = true;
                    break;
                case "GetCommandStatus":
                    result = Find((Guid)Read(argument, typeof(Guid))).Status;
                    break;
                case "GetCommandResult":
                    result = Find((Guid)Read(argument, typeof(Guid)));
                    break;
                default:
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                    return;
            }

            var response = new XElement(operation.Name + "Response");
            using (var writer = response.CreateWriter())
            {
                new DataContractSerializer(result.GetType(), operation.Name.LocalName + "Result", operation.Name.NamespaceName).WriteObject(writer, result);
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            using (var writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XElement(Soap + "Envelope", new XElement(Soap + "Body", response)).WriteTo(writer);
            }
            context.Response.Close();
        }

        private static object Read(XElement argument, Type type)
        {
            return new DataContractSerializer(type, argument.Name.LocalName, argument.Name.NamespaceName).ReadObject(argument.CreateReader());
        }

        private static CommandResult Find(Guid commandId)
        {
            CommandResult commandResult;
            if (Commands.TryGetValue(commandId, out commandResult))
            {
                return commandResult;
            }
            return new CommandResult { CommandId = commandId, Status = CommandExecutionStatus.Failed, Output = "No command " + commandId + " on this server." };
        }
    }
}
