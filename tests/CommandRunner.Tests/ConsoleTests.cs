using System.IO;
using System.Net;
using System.Net.Sockets;
using CommandRunner.Console.Command;
using Xunit;

namespace CommandRunner.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void VersionPrintsTheConsoleAssemblysFullName()
        {
            var (exitCode, output) = TestEnvironment.RunConsole("version");

            Assert.Equal(0, exitCode);
            Assert.Equal(typeof(SingleCommand).Assembly.GetName().FullName, output.Trim());
        }

        [Fact]
        public void NoCommandPrintsTheCommandsAndOptionsThatDontParsePrintTheCommandsOptions()
        {
            var (exitCode, output) = TestEnvironment.RunConsole();
            Assert.NotEqual(0, exitCode);
            Assert.Contains("Usage: CommandRunnerConsole <Command> <Options>", output);
            Assert.Contains("xmlcommandfile", output);
            Assert.Contains("Run a single command", output);

            (exitCode, output) = TestEnvironment.RunConsole("singlecommand", "-w", ".");
            Assert.NotEqual(0, exitCode);
            Assert.Contains("Usage: CommandRunnerConsole singlecommand <Options>", output);
            Assert.Contains("--command", output);
        }

        [Fact]
        public void SingleCommandRunsInTheWorkingDirectoryAndPrintsItsOutput()
        {
            var directory = Directory.CreateTempSubdirectory().FullName;

            var (exitCode, output) = TestEnvironment.RunConsole("singlecommand", "-c", "echo one; echo two; pwd", "-w", directory);

            Assert.Equal(0, exitCode);
            Assert.Contains("echo one; echo two; pwd\nStd Out:\none\ntwo\n" + directory + "\n", output);
        }

        [Fact]
        public void SingleCommandThatFailsExitsWithTwo()
        {
            var (exitCode, output) = TestEnvironment.RunConsole("singlecommand", "-c", "echo broken >&2; exit 3", "-m");

            Assert.Equal(2, exitCode);
            Assert.Contains("Std Err:\nbroken\n", output);

            (exitCode, output) = TestEnvironment.RunConsole("singlecommand", "-c", "echo hi", "-w", "/nonexistent");
            Assert.Equal(2, exitCode);
            Assert.Contains("No such file or directory", output);
        }

        [Fact]
        public void InteractiveSingleCommandLeavesItsOutputOnTheTerminal()
        {
            var (exitCode, output) = TestEnvironment.RunConsole("singlecommand", "-c", "echo straight", "-i");

            Assert.Equal(0, exitCode);
            Assert.Contains("straight\n", output);
            Assert.Contains("Interactive process", output);
            Assert.DoesNotContain("Std Out:", output);
        }

        [Fact]
        public void XmlCommandFileSkipsTheRestAfterAMonitoredFailureAndWaitsForCommandsThatDontWait()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, @"<SimpleCommandList>
  <SimpleCommand><Execute>sleep 1; echo late</Execute><Wait>false</Wait></SimpleCommand>
  <SimpleCommand><Execute>echo first</Execute></SimpleCommand>
  <SimpleCommand><Execute>false</Execute><Monitor>true</Monitor></SimpleCommand>
  <SimpleCommand><Execute>echo never</Execute></SimpleCommand>
</SimpleCommandList>");

            var (exitCode, output) = TestEnvironment.RunConsole("xmlcommandfile", "-x", file);

            Assert.Equal(2, exitCode);
            Assert.Contains("Std Out:\nfirst\n", output);
            Assert.Contains("Std Out:\nlate\n", output);
            Assert.Contains("Command Skipped: echo never", output);
            Assert.DoesNotContain("\nnever\n", output);
        }

        [Fact]
        public void XmlCommandFileRunsLocalAndRemoteCommandsOnTheServer()
        {
            var port = FreePort();
            using (var server = TestEnvironment.Start("CommandRunnerServer", port.ToString()))
            {
                server.StandardOutput.ReadLine();
                var file = Path.GetTempFileName();
                File.WriteAllText(file, @"<SimpleCommandList>
  <SimpleCommand><Execute>sleep 1; echo remote late</Execute><Server>localhost</Server><Port>" + port + @"</Port><Wait>false</Wait></SimpleCommand>
  <SimpleCommand><Execute>echo local</Execute></SimpleCommand>
  <SimpleCommand><Execute>echo remote; exit 4</Execute><Server>localhost</Server><Port>" + port + @"</Port><Monitor>true</Monitor></SimpleCommand>
  <SimpleCommand><Execute>echo after</Execute></SimpleCommand>
</SimpleCommandList>");

                var (exitCode, output) = TestEnvironment.RunConsole("xmlcommandfile", "-x", file);
                server.Kill();

                Assert.Equal(2, exitCode);
                Assert.Contains("Std Out:\nlocal\n", output);
                Assert.Contains("echo remote; exit 4\nStd Out:\nremote\n", output);
                Assert.Contains("Std Out:\nremote late\n", output);
                Assert.Contains("Command Skipped: echo after", output);
            }
        }

        [Fact]
        public void RemoteCommandOnAServerThatIsntThereFails()
        {
            var (exitCode, output) = TestEnvironment.RunConsole("singlecommand", "-c", "echo unheard", "-s", "localhost", "-p", FreePort().ToString());

            Assert.Equal(2, exitCode);
            Assert.Contains("Connection refused", output);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
