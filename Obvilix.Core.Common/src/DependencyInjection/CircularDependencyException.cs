/*
 * Exception carrying the chain of call signatures that formed a dependency cycle. Its Message puts
 * each signature on its own tab-indented line, joined by arrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.Common.DependencyInjection;

public class CircularDependencyException : Exception
{
    public CircularDependencyException(IEnumerable<string> callSignatures)
    {
        CallSignatures = callSignatures;
    }

    public override string Message =>
        "Circular dependency detected.  Call Chain => \n\n" +
        string.Join(" => \n", CallSignatures.Select(x => "\t" + x));

    public IEnumerable<string> CallSignatures { get; }
}
