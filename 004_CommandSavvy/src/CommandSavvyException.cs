/*
 * Defines the exception type for CommandSavvy errors, forwarding each constructor to Exception so
 * callers can catch this library's failures separately.
 */
using System;
using System.Runtime.Serialization;

namespace CommandSavvy
{
    [Serializable]
    public class CommandSavvyException : Exception
    {
        public CommandSavvyException()
            : base()
        { }

        public CommandSavvyException(string message)
            : base(message)
        { }

        public CommandSavvyException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Rebuilds an instance from serialized data.
        /// </summary>
        protected CommandSavvyException(SerializationInfo info, StreamingContext context)
            : base (info, context)
        { }
    }
}
