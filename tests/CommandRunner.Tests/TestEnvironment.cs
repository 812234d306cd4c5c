using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace CommandRunner.Tests
{
    /// <summary>
    /// Puts the cmd.exe stand-in on PATH and runs the built programs as their users do.
    /// </summary>
    internal static class TestEnvironment
    {
        [ModuleInitializer]
        internal static void PutStubsOnPath()
        {
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CommandRunner.slnx")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public static Process Start(string program, params string[] args)
        {
            var startInfo = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            startInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
            foreach (var arg in args)
            {
                startInfo.ArgumentList.Add(arg);
            }
            return Process.Start(startInfo);
        }

        public static (int ExitCode, string Output) RunConsole(params string[] args)
        {
            using (var process = Start("CommandRunnerConsole", args))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output);
            }
        }
    }
}
