/*
 * Reads the device hardware hash of each named computer over CIM. It queries MDM_DevDetail_Ext01
 * in the root\cimv2\mdm\dmmap namespace through sessions from the injected provider, and returns
 * the hashes keyed by computer name.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;

namespace Obvilix.RightClickTools.Plugins.SystemInformation;

public class HardwareHash : IHardwareHash
{
    private readonly IObvilixCimSessionProvider _sessionProvider;
    private readonly ILogger<HardwareHash> _logger;

    public HardwareHash(IObvilixCimSessionProvider sessionProvider, ILogger<HardwareHash> logger)
    {
        _sessionProvider = sessionProvider;
        _logger = logger;
    }
    
    public Dictionary<string, string> GetHardwareHashes(List<string> computerNames)
    {
        Dictionary<string, string> output = new();
        // A computer with no non-empty value is logged and left out of the result. A name listed
        // twice is queried twice, and its entry is overwritten.
        foreach (string computerName in computerNames)
        {
            try
            {
                IEnumerable<IObvilixCimInstance> cimInstances = _sessionProvider.GetSession(computerName, @"root\cimv2\mdm\dmmap").QueryInstances(@"SELECT DeviceHardwareData FROM MDM_DevDetail_Ext01");
                bool foundHash = false;
                foreach (IObvilixCimInstance cimInstance in cimInstances)
                {
                    // A missing property or a null value becomes null here and is skipped like an
                    // empty string.
                    string? value = cimInstance["DeviceHardwareData"]?.Value?.ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        output[computerName] = value;
                        foundHash = true;
                        // If we found the hash, we can stop checking other instances
                        break;
                    }
                }
                if (!foundHash)
                {
                    _logger.LogError("No hardware hash found for computer " + computerName);
                }
            }
            catch (Exception e)
            {
                // Any failure ends the whole call, so hashes already collected for earlier
                // computers are not returned.
                throw new Exception("Error retrieving hardware hash for computer " + computerName + ": " + e.Message, e);
            }
        }
            
        return output;
    }
}
