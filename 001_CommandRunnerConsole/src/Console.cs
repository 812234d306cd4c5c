#region

using System;
using CommandRunner.Console.Command;
using CommandSavvy;

#endregion

namespace CommandRunner.Console
{
    class Console
    {
        public static int Main(string[] args)
        {
            // The executor's return value becomes the process exit code.
            return new Executor().Execute(args);
        }
    }
}
