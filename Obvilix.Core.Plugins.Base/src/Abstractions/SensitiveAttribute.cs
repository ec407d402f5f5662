using System;

namespace Obvilix.Core.Plugins.Base.Abstractions;

/// <summary>
/// Applied to inputparameters that are sensitive (ie passwords, api keys, etc)
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
public class SensitiveAttribute:Attribute
{
}
