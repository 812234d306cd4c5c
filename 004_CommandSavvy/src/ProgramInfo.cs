using CommandLine.Text;
using System;
using System.IO;
using System.Reflection;

namespace CommandSavvy
{
    public class ProgramInfo
    {
        public Assembly Assembly { get; private set; }
        public string ExecutableName { get; private set; }

        public string Version { get; private set; }
        public string Product { get; private set; }
        public string Description { get; private set; }
        public string Company { get; private set; }
        public string Copyright { get; private set; }

        public ProgramInfo() : this(Assembly.GetEntryAssembly()) { }

        public ProgramInfo(Assembly assembly) {
            Assembly = assembly;
            // Takes the file name from the assembly's code base and drops the extension, so a code
            // base ending in tool.exe gives tool.
            ExecutableName = Path.GetFileNameWithoutExtension(Assembly.CodeBase);

            object[] assemblyAttributes;
            assemblyAttributes = Assembly.GetCustomAttributes(typeof(AssemblyVersionAttribute), false);
            var assemblyVersion = Assembly.GetName().Version;
            // Uses an AssemblyVersionAttribute if one is found, otherwise the version in the
            // assembly name, or an empty string when that version is null.
            Version = assemblyAttributes.Length == 0 ? (assemblyVersion == null ? string.Empty : assemblyVersion.ToString()) : ((AssemblyVersionAttribute)assemblyAttributes[0]).Version;

            assemblyAttributes = Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            Product = assemblyAttributes.Length == 0 ? string.Empty : ((AssemblyProductAttribute)assemblyAttributes[0]).Product;

            assemblyAttributes = Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            Description = assemblyAttributes.Length == 0 ? string.Empty : ((AssemblyDescriptionAttribute)assemblyAttributes[0]).Description;

            assemblyAttributes = Assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            Company = assemblyAttributes.Length == 0 ? string.Empty : ((AssemblyCompanyAttribute)assemblyAttributes[0]).Company;

            assemblyAttributes = Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            Copyright = assemblyAttributes.Length == 0 ? string.Empty : ((AssemblyCopyrightAttribute)assemblyAttributes[0]).Copyright.Replace("©", "(C)");
        }

        public HelpText GetBaseHelpText() {
            // Uses the placeholder <Command> when no command name is given.
            return GetBaseHelpText("<Command>");
        }

        public HelpText GetBaseHelpText(string commandName) {
            // The heading falls back to the executable name when the description is null or empty.
            string headerText = string.IsNullOrEmpty(Description) ? ExecutableName : Description;
            var headingInfo = new HeadingInfo(headerText, Version);

            var ht = new HelpText(headingInfo.ToString());
            ht.Copyright = Copyright;
            // For example, with executable tool and command build this adds a line break followed
            // by Usage: tool build <Options> before the options.
            ht.AddPreOptionsLine(Environment.NewLine + string.Format("Usage: {0} {1} <Options>", ExecutableName, commandName));
            return ht;
        }
    }
}
