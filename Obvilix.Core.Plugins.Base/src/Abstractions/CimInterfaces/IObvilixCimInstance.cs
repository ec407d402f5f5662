using System;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

/// <summary>
/// An instance of a CIM class, enumerable as its properties.
/// </summary>
public interface IObvilixCimInstance : IEnumerable<IObvilixCimProperty>, IDisposable
{
    IObvilixCimProperty this[string itemName] { get; }

    string Path { get; }

    string ClassName { get; }

    string Namespace { get; }

    /// <summary>
    /// True for an instance that exists only on the client (not stored on the server).
    /// </summary>
    bool ClientOnly { get; }

    bool TryGetValue<T>(string propertyName, out T result);
}
