/*
 * Offers a shared instance whose IsDebug always returns false.
 */
namespace Obvilix.Core.Common.Diagnostics;

public class EnvironmentHelper : IEnvironmentHelper
{
    public static EnvironmentHelper Instance { get; } = new EnvironmentHelper();

    public bool IsDebug => false;
}
