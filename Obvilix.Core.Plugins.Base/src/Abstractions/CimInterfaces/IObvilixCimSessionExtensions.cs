/*
 * Adds two helpers to a CIM session that start a process by invoking the Create method of the
 * Win32_Process class. Both send the same three named parameters. The plain variant sets
 * ProcessStartupInformation to null, and the hidden variant fills it with a Win32_ProcessStartup
 * instance built locally. Each returns the result of InvokeMethod unchanged.
 */
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public static class IObvilixCimSessionExtensions
{
    /// <summary>
    /// Create a process with the given command line and (optionally) in the given directory
    /// </summary>
    /// <param name="session"></param>
    /// <param name="commandLine"></param>
    /// <param name="currentDirectory"></param>
    /// <returns></returns>
    public static IObvilixCimMethodResult Win32_Process_CreateProcess(this IObvilixCimSession session,
        string commandLine,
        string currentDirectory = null)
    {
        // All three names are always present in the collection, even when currentDirectory or the
        // startup information is null; InvokeMethod decides how null values are handled.
        return session.InvokeMethod(
            "Win32_Process",
            "Create",
            new ObvilixCimMethodParametersCollection
            {
                new ObvilixCimMethodParameter { Name = "CommandLine", Value = commandLine },
                new ObvilixCimMethodParameter { Name = "CurrentDirectory", Value = currentDirectory },
                new ObvilixCimMethodParameter { Name = "ProcessStartupInformation", Value = null }
            }
        );
    }

    public static IObvilixCimMethodResult Win32_Process_CreateProcessHidden(this IObvilixCimSession session,
        string commandLine,
        string currentDirectory = null)
    {
        // This instance is built before the call so it can be passed in as a parameter value, and
        // ShowWindow 0 is the only property set on it.
        var hiddenProcessStartupInformation = session.CreateLocalInstance("Win32_ProcessStartup", new Dictionary<string, object>
        {
            // https://learn.microsoft.com/en-us/windows/desktop/api/winuser/nf-winuser-showwindow
            // Hide the window and activates another window
            { "ShowWindow", 0 }
        });

        return session.InvokeMethod(
            "Win32_Process",
            "Create",
            new ObvilixCimMethodParametersCollection
            {
                new ObvilixCimMethodParameter { Name = "CommandLine", Value = commandLine },
                new ObvilixCimMethodParameter { Name = "CurrentDirectory", Value = currentDirectory },
                new ObvilixCimMethodParameter { Name = "ProcessStartupInformation", Value = hiddenProcessStartupInformation }
            }
        );
    }
}
