namespace System.Diagnostics.CodeAnalysis;
/// <summary>
/// Indicates that the specified method parameter expects a constant.
/// <para>
/// The <see cref="Min" />/<see cref="Max" /> are inclusive when specified.
/// </para>
/// </summary>
[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
[ExcludeFromCodeCoverage]
internal sealed class ConstantExpectedAttribute : Attribute
{
    /// <summary>
    /// Inclusive minimum value expected, or <see langword="null" /> for unspecified
    /// (but it won't reduce below type minimum).
    /// </summary>
    public object? Min { get; set; }

    /// <summary>
    /// Inclusive maximum value expected, or <see langword="null" /> for unspecified
    /// (but it won't exceed type maximum).
    /// </summary>
    public object? Max { get; set; }
}
