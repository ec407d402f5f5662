namespace System.Diagnostics.CodeAnalysis;
/// <summary>Specifies that <see langword="null" /> is allowed as an input even if the corresponding type disallows it.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = false)]
[ExcludeFromCodeCoverage]
internal sealed class AllowNullAttribute : Attribute
{
    /// <summary>Initializes a new instance of the <see cref="AllowNullAttribute" /> class.</summary>
    public AllowNullAttribute() { }
}
