/*
 * Declares an exception type whose three constructors pass an optional message and inner exception
 * straight to the base Exception.
 */
using System;

namespace Obvilix.Core.Plugins.Base.Exceptions;

public class ActionUnsupportedException : Exception
{
    public ActionUnsupportedException()
    {
    }

    public ActionUnsupportedException(string message)
        : base(message)
    {
    }

    public ActionUnsupportedException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
