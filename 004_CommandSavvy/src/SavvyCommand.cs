namespace CommandSavvy
{
    /// <summary>
    /// A command of the program, chosen by its Key as the first argument. Its options class is the
    /// one named after it with "Options" added, in the same namespace.
    /// </summary>
    public abstract class SavvyCommand
    {
        public abstract string Key { get; }
        public abstract string Description { get; }

        /// <summary>
        /// Set by the Executor from the rest of the arguments before Execute is called.
        /// </summary>
        public SavvyCommandOptions Options { get; set; }

        /// <summary>
        /// Returns the program's exit code.
        /// </summary>
        public abstract int Execute();
    }

    public abstract class SavvyCommandOptions
    {
    }
}
