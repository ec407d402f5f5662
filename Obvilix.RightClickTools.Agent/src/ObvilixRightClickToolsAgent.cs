/*
 * Checks at startup whether an Enterprise license is present and logs the result through the core
 * agent taken from the service provider; exceptions are logged, not rethrown, so Start always
 * completes.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.RightClickTools.Agent;

public class ObvilixRightClickToolsAgent : IObvilixAgentPlugin
{
    private IServiceProvider _serviceProvider;
    private readonly ILogger<ObvilixRightClickToolsAgent> _logger;

    public ObvilixRightClickToolsAgent(IServiceProvider serviceProvider, ILogger<ObvilixRightClickToolsAgent> logger)
    {
        _serviceProvider = serviceProvider;
        _logger = logger;
    }

    public async Task Start()
    {
        _logger?.LogDebug("Start(): Start.");

        try
        {
            // GetService returns null if IObvilixCoreAgent is not registered; the next call then
            // throws, and the catch block logs it.
            var coreAgent = _serviceProvider.GetService<IObvilixCoreAgent>();
            var isLicensed = await coreAgent.IsLicensed(LicenseType.Enterprise);
            if (isLicensed)
                _logger?.LogDebug("Start(): Valid Obvilix Enterprise license found.");
            else
                _logger?.LogWarning("Start(): Could not find a valid license.");
        }
        catch (Exception e)
        {
            _logger?.LogError(e, "Start(): Failed to start the Right Click Tools agent.");
        }

        _logger?.LogDebug("Start(): End.");
    }
}
