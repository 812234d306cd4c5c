using System;

namespace CommandRunner
{
    public delegate void CommandProcessedDelegate(CommandRunner.Model.CommandResult commandResult);

    public class ProcessCommand
    {
        private CommandProcessedDelegate commandProcessed;
        private System.Diagnostics.Process process;
        private CommandRunner.Model.CommandResult commandResult;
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
        public ProcessCommand(Model.CommandResult cmdResult)
        {
            commandResult = cmdResult;
            this.process = new System.Diagnostics.Process();

            PrepareCommand();
        }

        public void RunCommand()
        {
            commandResult.Status = CommandRunner.Model.CommandExecutionStatus.Running;
            this.process.Start();

            if (!commandResult.Command.InteractiveWindow)
            {
                // Async reads can only begin after Start and only when the streams are redirected,
                // which PrepareCommand does for non-interactive commands alone.
                this.process.BeginOutputReadLine();
                this.process.BeginErrorReadLine();
            }
        }

        private void PrepareCommand()
        {
            // Each buffer starts with its header, so Output holds both headers even when nothing
            // was written.
            stdOutput = "Std Out:" + Environment.NewLine;
            stdError = "Std Err:" + Environment.NewLine;

            process.EnableRaisingEvents = true;
            // Redirecting standard output and error requires UseShellExecute to be false.
            process.StartInfo.UseShellExecute = false;

            // Raised on a thread-pool thread, so listeners are notified off the caller's thread.
            // Needs EnableRaisingEvents, set just above.
            process.Exited += (c, d) => { CommandFinishedRunning(commandResult, process); };

            //Prepare command for execution
            process.StartInfo.FileName = "cmd.exe"; 
            // /C makes cmd.exe run the whole command line and then exit, which is what lets Exited
            // fire.
            process.StartInfo.Arguments = "/C " + commandResult.Command.Execute;
            if (!string.IsNullOrEmpty(commandResult.Command.WorkingDirectory))
                process.StartInfo.WorkingDirectory = commandResult.Command.WorkingDirectory;

            if (commandResult.Command.InteractiveWindow)
            {
                this.process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                this.process.StartInfo.CreateNoWindow = false;
                this.process.StartInfo.RedirectStandardOutput = false;
                this.process.StartInfo.RedirectStandardError = false;        
            }
            else
            {
                this.process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                this.process.StartInfo.CreateNoWindow = true;
                this.process.StartInfo.RedirectStandardOutput = true;
                this.process.StartInfo.RedirectStandardError = true;
                process.OutputDataReceived += new System.Diagnostics.DataReceivedEventHandler(StandardOutputHandler);
                process.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler(StandardErrorHandler);
            }
        }

        /// <summary>
        /// Output is built from the text collected so far, then Status is set, then listeners are
        /// told.
        /// </summary>
        private void CommandFinishedRunning(Model.CommandResult commandResult, System.Diagnostics.Process cmd)
        {
            if (!commandResult.Command.InteractiveWindow)
                commandResult.Output = stdOutput + stdError;
            else
                commandResult.Output = "Interactive process";

            // ExitCode comes from cmd.exe, which passes on the exit code of the command it ran, so
            // any non-zero code counts as Failed.
            if (cmd.ExitCode != 0)
                commandResult.Status = Model.CommandExecutionStatus.Failed;
            else
                commandResult.Status = Model.CommandExecutionStatus.Finished;

            if (commandProcessed != null)
                commandProcessed(commandResult);
        }
        
        private void StandardOutputHandler(object sender, System.Diagnostics.DataReceivedEventArgs line)
        {
            // At end of stream Data is null, which appends one more empty line.
            stdOutput += line.Data + Environment.NewLine;
        }

        private void StandardErrorHandler(object sender, System.Diagnostics.DataReceivedEventArgs line)
        {
            stdError += line.Data + Environment.NewLine;
        }
    }
}
