/*
 * Implements the core agent by delegating to injected providers. Start keeps retrying database
 * migrations until they report success. License and standalone queries pass straight through to
 * the license and enrollment providers. Start returns once migrations succeed, so a caller
 * awaiting it waits until then.
 */
using System;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Obvilix.Core.Agent.Client.Enrollment;
using Obvilix.Core.Agent.Services;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.Agent
{
  internal class ObvilixCoreAgent : IObvilixCoreAgent
  {
    private readonly ILogger<ObvilixCoreAgent>         _logger;
    private readonly IAgentLicenseProvider            _licenseProvider;
    private readonly IEnrollmentProvider              _enrollmentProvider;
    private readonly IDatabaseMigrationProvider       _databaseMigrationProvider;

    public ObvilixCoreAgent(IAgentLicenseProvider licenseProvider,
                           IEnrollmentProvider enrollmentProvider,
                           IDatabaseMigrationProvider databaseMigrationProvider,
                           ILogger<ObvilixCoreAgent> logger)
    {
      _licenseProvider = licenseProvider;
      _enrollmentProvider = enrollmentProvider;
      _databaseMigrationProvider = databaseMigrationProvider;
      _logger = logger;
    }

    public async Task Start()
    {
      _logger.LogDebug("Start(): Start.");

      // Attempt to apply database migrations, and keep trying every thirty minutes until successful
      const int Delay = 1_800_000;

      // Each pass runs the migrations again; the loop only starts after a failure.
      while (!await _databaseMigrationProvider.ApplyDatabaseMigrations())
      {
        // Each failed pass waits thirty minutes before retrying; the wait takes no cancellation
        // token, so it runs to its end.
        await Task.Delay(Delay);
      }
    }

    public Task<bool> IsLicensed(LicenseType licenceType)
    {
      return _licenseProvider.IsLicensed(licenceType);
    }

    /// <summary>
    /// The answer comes entirely from the enrollment provider.
    /// </summary>
    public bool IsStandalone()
    {
      return _enrollmentProvider.IsStandalone();
    }
  }
}
