using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Entry;

namespace Obvilix.Core.Agent.Services
{
    /// <summary>
    /// Provides migrations for the Obvilix agents
    /// </summary>
    public class DatabaseMigrationProvider : IDatabaseMigrationProvider
    {
        #region Private Fields

        private readonly IEnumerable<IDbMigrator> _dbMigrators;
        private readonly ILogger<DatabaseMigrationProvider> _logger;
        /// <summary>
        /// Completed only after a fully successful run, so WaitForMigrations never finishes if
        /// migrations fail.
        /// </summary>
        private readonly TaskCompletionSource<bool> _migrationTaskCompletion = new TaskCompletionSource<bool>();
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Creates the provider from the registered db migrators
        /// </summary>
        public DatabaseMigrationProvider(IEnumerable<IDbMigrator> dbMigrators, ILogger<DatabaseMigrationProvider> logger)
        {
            // A null migrator list is treated as empty, so the loop below simply does nothing.
            _dbMigrators = dbMigrators ?? Enumerable.Empty<IDbMigrator>();
            _logger = logger;
        }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Applies the migrations if there are any pending migrations need to be applied
        /// </summary>
        public async Task<bool> ApplyDatabaseMigrations()
        {
            _logger.LogDebug("Applying migrations.");
            try
            {
                // Migrators run one at a time in registration order; the first one that throws
                // stops the rest.
                foreach (var migrator in _dbMigrators)
                {
                    await migrator.ApplyMigrations();
                }

                _logger.LogDebug("Successfully applied migrations.");
                // SetResult throws if called twice, so a second successful call lands in the catch
                // below and returns false.
                _migrationTaskCompletion.SetResult(true);
                return true;
            }
            catch (Exception e)
            {
                // Errors are logged and reported as false rather than rethrown; the completion
                // task stays pending.
                _logger.LogError($"Database migration error: {e}");
            }

            return false;
        }

        /// <summary>
        /// Gets the completion task for the migrations
        /// </summary>
        public Task WaitForMigrations()
        {
            // Callers awaiting this block until ApplyDatabaseMigrations has succeeded once.
            return this._migrationTaskCompletion.Task;
        }
        #endregion Public Methods
    }
}
