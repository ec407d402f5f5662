using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

/// <summary>
/// The declaration of a CIM class: its properties and methods by name.
/// </summary>
public interface IObvilixCimClass
{
    string Name { get; }

    Dictionary<string, ObvilixCimPropertyDeclaration> Properties { get; }

    Dictionary<string, ObvilixCimMethodDeclaration> Methods { get; }
}
