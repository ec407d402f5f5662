using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

public class ObvilixCimPropertyDeclaration
{
    /// <summary>
    /// Gets or sets the property name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets a list of qualifiers.
    /// </summary>
    public Dictionary<string, ObvilixCimQualifier> Qualifiers { get; set; }

    /// <summary>
    /// Gets or sets the property type in the Management object.
    /// </summary>
    public ObvilixCimType CimType { get; set; }
}
