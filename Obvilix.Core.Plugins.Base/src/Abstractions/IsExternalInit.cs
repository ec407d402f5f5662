// InputParameter.NameAndDescription.cs uses init accessors; .NET Framework has no IsExternalInit.
namespace System.Runtime.CompilerServices
{
    internal static class IsExternalInit
    {
    }
}
