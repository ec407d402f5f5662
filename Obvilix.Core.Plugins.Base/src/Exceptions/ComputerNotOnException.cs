/*
 * Exception type for a computer that is not switched on, with an optional message.
 */
using System;

namespace Obvilix.Core.Plugins.Base.Exceptions
{
    public class ComputerNotOnException : Exception
    {
        public ComputerNotOnException() : base() { }

        public ComputerNotOnException(string message) : base(message) { }
    }
}
