using System;
using System.Diagnostics;
using CommandRunner.Model;

namespace CommandRunner.ProcessCommand
{
    public delegate void CommandProcessedDelegate(CommandResult commandResult);

    public class ProcessCommand
    {
        private CommandProcessedDelegate commandProcessed;
        private Process process;
        private CommandResult commandResult;
        private string stdOutput;
        private string stdError;

        public event CommandProcessedDelegate CommandFinished
        {
            add
            {   
                commandProcessed += value;
            }
            remove
            {    
                commandProcessed -= value;
            }
        }

        /// <summary>
        /// The process is configured here, so each instance is set up for a single command.
        /// </summary>
        public ProcessCommand(CommandResult cmdResult)
        {
            commandResult = cmdResult;
            this.process = new Process();

            PrepareCommand();
        }

        public void RunCommand()
        {
            commandResult.Status = CommandExecutionStatus.InProgress;
            try
            {
                this.process.Start();
            }
            catch (Exception ex)
            {
                // A command that cannot start, such as one with a missing working directory, is
                // reported as failed.
                commandResult.Output = ex.GetType() + ex.Message + ex.StackTrace;
                commandResult.Status = CommandExecutionStatus.Failed;
                if (commandProcessed != null)
                    commandProcessed(commandResult);
                return;
            }

            if (!commandResult.Command.InteractiveWindow)
            {
                // Async reads can only begin after Start and only when the streams are redirected,
                // which PrepareCommand does for non-interactive commands alone.
                this.process.BeginOutputReadLine();
                this.process.BeginErrorReadLine();
            }

            // Set once the reads have begun, so that Exited, raised at once if the command has
            // already ended, waits for all of its output.
            process.EnableRaisingEvents = true;
        }

        private void PrepareCommand()
        {
            // Each buffer starts with its header, so Output holds both headers even when nothing
            // was written.
            stdOutput = "Std Out:" + Environment.NewLine;
            stdError = "Std Err:" + Environment.NewLine;

            // Redirecting standard output and error requires UseShellExecute to be false.
            process.StartInfo.UseShellExecute = false;

            // Raised on a thread-pool thread, so listeners are notified off the caller's thread.
            // Needs EnableRaisingEvents, set in RunCommand.
            process.Exited += (sender, e) => { CommandFinishedRunning(commandResult, process); };

            //Prepare command for execution
            process.StartInfo.FileName = "cmd.exe"; 
            // /C makes cmd.exe run the whole command line and then exit, which is what lets Exited
            // fire.
            process.StartInfo.Arguments = "/C " + commandResult.Command.Execute;
            if (!string.IsNullOrEmpty(commandResult.Command.WorkingDirectory))
                process.StartInfo.WorkingDirectory = commandResult.Command.WorkingDirectory;

            if (commandResult.Command.InteractiveWindow)
            {
                this.process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                this.process.StartInfo.CreateNoWindow = false;
                this.process.StartInfo.RedirectStandardOutput = false;
                this.process.StartInfo.RedirectStandardError = false;        
            }
            else
            {
                this.process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                this.process.StartInfo.CreateNoWindow = true;
                this.process.StartInfo.RedirectStandardOutput = true;
                this.process.StartInfo.RedirectStandardError = true;
                process.OutputDataReceived += StandardOutputHandler;
                process.ErrorDataReceived += StandardErrorHandler;
            }
        }

        /// <summary>
        /// Output is built once both streams are read to their end, then Status is set, then
        /// listeners are told.
        /// </summary>
        private void CommandFinishedRunning(CommandResult commandResult, Process cmd)
        {
            // Exited can fire before the last redirected lines are read; this waits for them.
            cmd.WaitForExit();
            if (!commandResult.Command.InteractiveWindow)
                commandResult.Output = stdOutput + stdError;
            else
                commandResult.Output = "Interactive process";

            // ExitCode comes from cmd.exe, which passes on the exit code of the command it ran, so
            // any non-zero code counts as Failed.
            if (cmd.ExitCode != 0)
                commandResult.Status = CommandExecutionStatus.Failed;
            else
                commandResult.Status = CommandExecutionStatus.Success;

            // Output and ExitCode are read, so the process's handles and pipes can be released.
            cmd.Dispose();

            if (commandProcessed != null)
                commandProcessed(commandResult);
        }
        
        private void StandardOutputHandler(object sender, DataReceivedEventArgs line)
        {
            // At end of stream Data is null, which appends one more empty line.
            stdOutput += line.Data + Environment.NewLine;
        }

        private void StandardErrorHandler(object sender, DataReceivedEventArgs line)
        {
            stdError += line.Data + Environment.NewLine;
        }
    }
}
