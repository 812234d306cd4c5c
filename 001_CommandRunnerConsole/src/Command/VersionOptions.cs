#region

using System;
using CommandSavvy;

#endregion

namespace CommandRunner.Console.Command
{
    /// <summary>
    /// Declares no options of its own; the version command takes none.
    /// </summary>
    public class VersionOptions : SavvyCommandOptions
    {
    }
}
