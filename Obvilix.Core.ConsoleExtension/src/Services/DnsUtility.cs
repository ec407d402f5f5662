/*
 * Resolves a host name through Dns.GetHostEntry, rejecting null, empty or whitespace names with
 * ArgumentNullException, and logging lookup failures at verbose level before rethrowing them
 * unchanged.
 */
using System;
using System.Net;
using Serilog;

namespace Obvilix.Core.ConsoleExtension.Services;

public class DnsUtility : IDnsUtility
{
    public IPHostEntry GetDnsResults(string hostName)
    {
        if (string.IsNullOrWhiteSpace(hostName))
        {
            throw new ArgumentNullException(nameof(hostName));
        }

        try
        {
            return Dns.GetHostEntry(hostName);
        }
        catch (Exception ex)
        {
            Log.Verbose(ex, "Error getting DNS results for {hostName}", hostName);
            throw;
        }
    }
}
