using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

public class ObvilixCimMethodDeclaration
{
    /// <summary>
    /// Gets or sets the methods name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets return value type of the method.
    /// </summary>
    public ObvilixCimType ReturnType { get; set; }

    /// <summary>
    /// Parameters for the method (in/out).
    /// </summary>
    public Dictionary<string, ObvilixCimMethodParameterDeclaration> Parameters { get; set; } = new();

    /// <summary>
    /// Gets or sets the collection of method qualifiers.
    /// </summary>
    public Dictionary<string, ObvilixCimQualifier> Qualifiers { get; set; } = new();
}
