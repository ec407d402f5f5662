namespace System.Diagnostics.CodeAnalysis;
/// <summary>Specifies that a method never returns.</summary>
/// <remarks>
/// <para>
/// For example, a method that always throws an exception can be decorated with
/// <see cref="DoesNotReturnAttribute" />.</para>
/// </remarks>
[AttributeUsage(AttributeTargets.Method, Inherited = false)]
[ExcludeFromCodeCoverage]
internal sealed class DoesNotReturnAttribute : Attribute
{
}
