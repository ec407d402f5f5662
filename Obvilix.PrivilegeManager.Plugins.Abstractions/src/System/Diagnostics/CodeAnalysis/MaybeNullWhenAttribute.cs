namespace System.Diagnostics.CodeAnalysis;
/// <summary>
/// Specifies that when a method returns <see cref="ReturnValue" />, the parameter may be null
/// even if the corresponding type disallows it.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
[ExcludeFromCodeCoverage]
internal sealed class MaybeNullWhenAttribute : Attribute
{
    /// <summary>Initializes a new instance of the <see cref="MaybeNullWhenAttribute" /> class.</summary>
    /// <param name="returnValue">
    /// The return value condition. If the method returns this value, the associated parameter may
    /// be <see langword="null" />.
    /// </param>
    public MaybeNullWhenAttribute(bool returnValue) => ReturnValue = returnValue;

    /// <summary>
    /// Gets the return value condition. If the method returns this value, the associated parameter may be
    /// <see langword="null" />.
    /// </summary>
    public bool ReturnValue { get; }
}
