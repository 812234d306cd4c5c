#region

using System;
using System.Reflection;
using CommandRunner.Console.Command;
using CommandSavvy;

#endregion

namespace CommandRunner.Console.Command
{
    public class Version : SavvyCommand
    {
        public override string Key
        {
            get { return "version"; }
        }

        public override string Description
        {
            get { return "Displays the version of Command Runner that is installed"; }
        }

        public override int Execute()
        {
            // Prints the full assembly name, which carries version, culture and public key token,
            // not just the number.
            System.Console.WriteLine(Assembly.GetExecutingAssembly().GetName().FullName);
            // Always succeeds.
            return 0;
        }
    }
}
