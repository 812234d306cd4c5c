/*
 * Executes configured commands one after another. Commands with a Server run through the data
 * transport on a background task, and the rest run through ProcessCommand. Each finished command
 * passes through ProcessFinishedCommand, which raises Completed or Failed and records the command
 * as reported. A failed monitored command stops the commands after it, which are marked Skipped
 * instead. RunCommands then polls once a second until every non-skipped command is reported.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CommandRunner.Contract;
using CommandRunner.Model;
using CommandRunner.ProcessCommand;

namespace CommandRunner.Core
{
	public class Runner
	{
		private const int WaitTime = 1000;

		public event CommandExecutionDelegate CommandCompleted;
		public event CommandExecutionDelegate CommandFailed;
		public event CommandExecutionDelegate CommandSkipped;

		/// <summary>
		/// A failed monitored command clears this flag. It is read only before each command starts,
		/// so commands already started keep running.
		/// </summary>
		private bool _continueRunning = true;

		private ICommandRunnerConfigurationManager _configurationManager;

		private ICommandRunnerClientDataTransport _dataTransport;
		
		private List<CommandResult> _executionTable = new List<CommandResult>();

		// A command's final Status is set before it is reported, so a command counts as finished
		// only once ProcessFinishedCommand has reported it.
		private HashSet<CommandResult> _reportedCommands = new HashSet<CommandResult>();

		public Runner(ICommandRunnerConfigurationManager configurationManager, ICommandRunnerClientDataTransport dataTransport)
		{
			_configurationManager = configurationManager;
			_dataTransport = dataTransport;
		}

		/// <summary>
		/// Runs commands in list order and blocks until each is reported or skipped, then reports
		/// Success only if every command succeeded.
		/// </summary>
		public CommandExecutionStatus RunCommands()
		{
			foreach (var simpleCommand in _configurationManager.CommandList)
			{
				var commandResult = new CommandResult {Command = simpleCommand, CommandId = Guid.NewGuid(), Status = CommandExecutionStatus.NotStarted};
				_executionTable.Add(commandResult);
			}

			foreach (var commandResult in _executionTable)
			{
				if (_continueRunning)
				{
					RunCommand(commandResult);
				}
				else
				{
					// Skipped commands are never reported, so AllFinished excludes them by status.
					commandResult.Status = CommandExecutionStatus.Skipped;

					if (CommandSkipped != null)
					{
						CommandSkipped(commandResult);
					}
				}
				
			}

			while (!AllFinished())
			{
				Thread.Sleep(WaitTime);
			}

			return CalculateSuccess();
		}

		public SimpleCommandList GetSkippedCommands()
		{
			var skippedCommands = new SimpleCommandList();

			foreach (var commandResult in _executionTable)
			{
				if (commandResult.Status == CommandExecutionStatus.Skipped)
				{
					skippedCommands.Add(commandResult.Command);
				}
			}

			return skippedCommands;
		}

		private void RunCommand(CommandResult commandResult)
		{
			// A non-null Server moves the transport calls onto a long-running task. Without Wait,
			// the loop then starts the next command at once.
			if (commandResult.Command.Server != null)
			{
				Task.Factory.StartNew(() => RunRemoteCommand(commandResult), TaskCreationOptions.LongRunning);
			}
			else
			{
				var commandProcessor = new ProcessCommand.ProcessCommand(commandResult);

				commandProcessor.CommandFinished += ProcessFinishedCommand;

				commandProcessor.RunCommand();
			}

			// Wait holds until the command is reported.
			if (commandResult.Command.Wait)
			{
				while (!IsReported(commandResult))
				{
					Thread.Sleep(WaitTime);
				}
			}
		}

		private void RunRemoteCommand(CommandResult commandResult)
		{
			try
			{
				// Each step runs only if the previous one returned true. If any step returns
				// false, the command is still reported with whatever Status the transport left.
				if (_dataTransport.StartCommandOnServer(commandResult))
				{
					if (_dataTransport.CheckCommandStatusOnServer(commandResult))
					{
						_dataTransport.GetCommandResultFromServer(commandResult);
					}
				}
			}
			catch (Exception ex)
			{
				// The exception type, message and stack trace go into Output and the command is
				// marked Failed. The finally block still reports it, so no Wait loop hangs.
				commandResult.Output = ex.GetType() + ex.Message + ex.StackTrace;
				commandResult.Status = CommandExecutionStatus.Failed;
			}
			finally
			{
				ProcessFinishedCommand(commandResult);
			}
		}
		
		private void ProcessFinishedCommand(CommandResult commandResult)
		{
			// An unmonitored command counts as completed whatever its Status. For example, one
			// failed unmonitored command among three lets the others run, yet CalculateSuccess
			// returns Failed.
			if (commandResult.Status == CommandExecutionStatus.Success || !commandResult.Command.Monitor)
			{
				if (CommandCompleted != null)
				{
					CommandCompleted(commandResult);
				}
			}
			else
			{
				_continueRunning = false;

				if (CommandFailed != null)
				{
					CommandFailed(commandResult);
				}
			}

			// The command is recorded after the events fire, so a waiting RunCommand resumes only
			// once the handlers return. The lock is needed because remote commands report from
			// task threads.
			lock (_reportedCommands)
			{
				_reportedCommands.Add(commandResult);
			}
		}
		
		private bool AllFinished()
		{
			foreach (var commandResult in _executionTable)
			{
				if (commandResult.Status != CommandExecutionStatus.Skipped && !IsReported(commandResult))
				{
					return false;
				}
			}
			
			return true;
		}

		private bool IsReported(CommandResult commandResult)
		{
			lock (_reportedCommands)
			{
				return _reportedCommands.Contains(commandResult);
			}
		}

		private CommandExecutionStatus CalculateSuccess()
		{
			foreach (var commandResult in _executionTable)
			{
				if (commandResult.Status != CommandExecutionStatus.Success)
				{
					return CommandExecutionStatus.Failed;
				}
			}
			
			return CommandExecutionStatus.Success;
		}
	}
}
