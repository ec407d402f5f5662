using System;

namespace Obvilix.Core.Plugins.Base.Abstractions;

/// <summary>
/// Is applied to override classes that skip over the standard Task/TaskCompletionResult type when the output parameters are expanded. Should really only be applied if you want to show an event count
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public class SkipBuilderOutputParametersAttribute : Attribute
{
}
