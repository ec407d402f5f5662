/*
 * Exception for a name mismatch, which can be created with or without a message.
 */
using System;

namespace Obvilix.Core.Plugins.Base.Exceptions
{
    public class NameMismatchException : Exception
    {
        public NameMismatchException() : base() { }

        public NameMismatchException(string message) : base(message) { }
    }
}
