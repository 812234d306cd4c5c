using CommandLine;
using CommandLine.Text;
using System;
using System.Linq;

namespace CommandSavvy
{
    /// <summary>
    /// Runs the program's SavvyCommand named by the first argument with the rest as its options.
    /// </summary>
    public class Executor
    {
        private const int HelpExitCode = 1;

        private readonly ProgramInfo programInfo = new ProgramInfo();

        public int Execute(string[] args)
        {
            var commands = programInfo.Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(SavvyCommand)) && !t.IsAbstract)
                .Select(t => (SavvyCommand)Activator.CreateInstance(t))
                .ToList();
            var command = args.Length == 0 ? null : commands.FirstOrDefault(c => c.Key == args[0]);

            if (command == null)
            {
                HelpText help = programInfo.GetBaseHelpText();
                help.AddPostOptionsLine("Commands:");
                foreach (var c in commands)
                {
                    help.AddPostOptionsLine(string.Format("  {0,-20}{1}", c.Key, c.Description));
                }
                Console.WriteLine(help);
                return HelpExitCode;
            }

            var commandType = command.GetType();
            var optionsType = commandType.Assembly.GetType(commandType.FullName + "Options");
            if (optionsType == null || !optionsType.IsSubclassOf(typeof(SavvyCommandOptions)))
            {
                throw new CommandSavvyException(string.Format("Command {0} has no options class {0}Options.", commandType.FullName));
            }

            var options = (SavvyCommandOptions)Activator.CreateInstance(optionsType);
            if (!new Parser().ParseArguments(args.Skip(1).ToArray(), options))
            {
                HelpText help = programInfo.GetBaseHelpText(command.Key);
                help.AddDashesToOption = true;
                help.AddOptions(options);
                Console.WriteLine(help);
                return HelpExitCode;
            }

            command.Options = options;
            return command.Execute();
        }
    }
}
