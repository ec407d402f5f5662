using System;
using Microsoft.Extensions.Options;

namespace Obvilix.Core.ConsoleExtension;

/// <summary>
///     Interface defining methods for accessing and modifying options of a flat file.
/// </summary>
/// <typeparam name="T">The type of options to be accessed and modified.</typeparam>
public interface IWritableOptions<out T> : IOptions<T> where T : class, new()
{
    /// <summary>
    ///     Update method for modifying options based on a provided handler.
    /// </summary>
    /// <param name="applyChanges">A function to apply changes to the options.</param>
    void Update(Action<T> applyChanges);
}
