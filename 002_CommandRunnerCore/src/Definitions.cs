/*
 * Holds the contract shared by configuration sources and the callback signature for command
 * results.
 */
using CommandRunner.Model;

namespace CommandRunner.Core
{
	public interface ICommandRunnerConfigurationManager
	{
		SimpleCommandList CommandList { get; }
	}

	public delegate void CommandExecutionDelegate(CommandResult commandResult);
}
