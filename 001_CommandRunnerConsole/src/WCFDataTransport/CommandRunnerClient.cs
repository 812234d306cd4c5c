#region

using System;
using System.ServiceModel;
using System.Threading;
using CommandRunner.Contract;
using CommandRunner.Model;

#endregion

namespace WCFDataTransport
{
    /// <summary>
    /// Sends each command to the CommandRunner server that the command names, so one client serves
    /// commands for several servers.
    /// </summary>
    public class CommandRunnerClient : ICommandRunnerClientDataTransport
    {
        private const int WaitTime = 1000;

        public bool StartCommandOnServer(CommandResult commandResult)
        {
            if (Call(commandResult, service => service.StartCommand(commandResult)))
            {
                return true;
            }

            commandResult.Output = "The server " + commandResult.Command.Server + " did not take the command.";
            commandResult.Status = CommandExecutionStatus.Failed;
            return false;
        }

        public bool CheckCommandStatusOnServer(CommandResult commandResult)
        {
            CommandExecutionStatus status;
            while ((status = Call(commandResult, service => service.GetCommandStatus(commandResult.CommandId))) == CommandExecutionStatus.NotStarted
                || status == CommandExecutionStatus.InProgress)
            {
                Thread.Sleep(WaitTime);
            }
            return true;
        }

        public void GetCommandResultFromServer(CommandResult commandResult)
        {
            var serverResult = Call(commandResult, service => service.GetCommandResult(commandResult.CommandId));
            commandResult.Output = serverResult.Output;
            commandResult.Status = serverResult.Status;
        }

        private static T Call<T>(CommandResult commandResult, Func<ICommandRunnerService, T> operation)
        {
            var address = new EndpointAddress(string.Format("http://{0}:{1}/CommandRunner", commandResult.Command.Server, commandResult.Command.Port));
            var factory = new ChannelFactory<ICommandRunnerService>(new BasicHttpBinding(), address);
            try
            {
                return operation(factory.CreateChannel());
            }
            finally
            {
                factory.Abort();
            }
        }
    }
}
