using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CommandRunner.Core;
using CommandRunner.Model;
using WCFDataTransport;
using Xunit;

namespace CommandRunner.Tests
{
    public class RunnerTests
    {
        private readonly List<string> completed = new List<string>();
        private readonly List<string> failed = new List<string>();
        private readonly List<string> skipped = new List<string>();

        private Runner CreateRunner(params SimpleCommand[] commands)
        {
            var runner = new Runner(new ListedCommands(commands), new CommandRunnerClient());
            runner.CommandCompleted += result => { lock (completed) completed.Add(result.Command.Execute); };
            runner.CommandFailed += result => failed.Add(result.Command.Execute);
            runner.CommandSkipped += result => skipped.Add(result.Command.Execute);
            return runner;
        }

        private static SimpleCommand Command(string execute, bool monitor = false, bool wait = true)
        {
            return new SimpleCommand { Execute = execute, Monitor = monitor, Wait = wait };
        }

        [Fact]
        public void MonitoredFailureSkipsTheRestAndListsThem()
        {
            var runner = CreateRunner(Command("true", monitor: true), Command("exit 1", monitor: true), Command("echo a"), Command("echo b"));

            Assert.Equal(CommandExecutionStatus.Failed, runner.RunCommands());
            Assert.Equal(new[] { "true" }, completed);
            Assert.Equal(new[] { "exit 1" }, failed);
            Assert.Equal(new[] { "echo a", "echo b" }, skipped);
            Assert.Equal(new[] { "echo a", "echo b" }, runner.GetSkippedCommands().Select(c => c.Execute));
        }

        [Fact]
        public void UnmonitoredFailureIsReportedCompletedButFailsTheRun()
        {
            var runner = CreateRunner(Command("exit 1"), Command("true"));

            Assert.Equal(CommandExecutionStatus.Failed, runner.RunCommands());
            Assert.Equal(new[] { "exit 1", "true" }, completed);
            Assert.Empty(failed);
            Assert.Empty(runner.GetSkippedCommands());
        }

        [Fact]
        public void CommandThatDoesntWaitRunsBesideTheNextAndTheRunWaitsForIt()
        {
            var runner = CreateRunner(Command("sleep 2", wait: false), Command("true"));

            Assert.Equal(CommandExecutionStatus.Success, runner.RunCommands());
            Assert.Equal(new[] { "true", "sleep 2" }, completed);
        }

        [Fact]
        public void ProcessCommandKeepsTheWholeOutput()
        {
            var results = Enumerable.Range(0, 20).Select(i => new CommandResult { Command = Command("seq 1 200") }).ToList();
            var finished = new CountdownEvent(results.Count);
            foreach (var result in results)
            {
                var processCommand = new ProcessCommand.ProcessCommand(result);
                processCommand.CommandFinished += _ => finished.Signal();
                processCommand.RunCommand();
            }

            Assert.True(finished.Wait(60000));
            Assert.All(results, result => Assert.EndsWith("\n199\n200\n\nStd Err:\n\n", result.Output));
        }

        [Fact]
        public void ConfigurationManagerXmlReadsTheFileWithDefaults()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, @"<SimpleCommandList>
  <SimpleCommand><Execute>echo one</Execute><Server>build01</Server><Monitor>true</Monitor><WorkingDirectory>/tmp</WorkingDirectory></SimpleCommand>
  <SimpleCommand><Execute>echo two</Execute><Port>9000</Port><Wait>false</Wait><InteractiveWindow>true</InteractiveWindow></SimpleCommand>
</SimpleCommandList>");

            var commands = new ConfigurationManagerXML(file).CommandList;

            Assert.Equal(2, commands.Count);
            Assert.Equal(("echo one", "build01", SimpleCommand.DefaultPort, true, true, "/tmp", false),
                (commands[0].Execute, commands[0].Server, commands[0].Port, commands[0].Monitor, commands[0].Wait, commands[0].WorkingDirectory, commands[0].InteractiveWindow));
            Assert.Equal(("echo two", null, 9000, false, false, null, true),
                (commands[1].Execute, commands[1].Server, commands[1].Port, commands[1].Monitor, commands[1].Wait, commands[1].WorkingDirectory, commands[1].InteractiveWindow));
        }

        private class ListedCommands : ICommandRunnerConfigurationManager
        {
            public ListedCommands(SimpleCommand[] commands)
            {
                CommandList = new SimpleCommandList();
                CommandList.AddRange(commands);
            }

            public SimpleCommandList CommandList { get; private set; }
        }
    }
}
