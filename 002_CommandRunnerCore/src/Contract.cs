using CommandRunner.Model;

namespace CommandRunner.Contract
{
	/// <summary>
	/// Carries a command with a Server to that server and its result back, for Runner.
	/// </summary>
	public interface ICommandRunnerClientDataTransport
	{
		/// <summary>
		/// Sends the command; true when the server took it.
		/// </summary>
		bool StartCommandOnServer(CommandResult commandResult);

		/// <summary>
		/// Waits until the server reports the command finished; true when it did.
		/// </summary>
		bool CheckCommandStatusOnServer(CommandResult commandResult);

		/// <summary>
		/// Copies the server's Output and final Status into the result.
		/// </summary>
		void GetCommandResultFromServer(CommandResult commandResult);
	}
}
