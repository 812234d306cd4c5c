#region

using System;
using System.ServiceModel;
using CommandRunner.Model;

#endregion

namespace WCFDataTransport
{
    /// <summary>
    /// The operations of a CommandRunner server, served at http://{Server}:{Port}/CommandRunner
    /// over BasicHttpBinding.
    /// </summary>
    [ServiceContract]
    public interface ICommandRunnerService
    {
        /// <summary>
        /// Starts the command on the server, kept there under its CommandId; true when it was taken.
        /// </summary>
        [OperationContract]
        bool StartCommand(CommandResult commandResult);

        [OperationContract]
        CommandExecutionStatus GetCommandStatus(Guid commandId);

        [OperationContract]
        CommandResult GetCommandResult(Guid commandId);
    }
}
