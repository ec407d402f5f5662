/*
 * Serves as the base for local user and group handling, holding the common dependencies and one
 * directory entry for the local computer. That entry is obtained at construction and used by
 * subclasses for lookup, enumeration and creation. The instance owns the entry and releases it on
 * Dispose.
 */
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

using System;

namespace Obvilix.PrivilegeManager.Agent
{
    public abstract class LocalUsersAndGroups : ILocalUsersAndGroups
    {
        protected readonly IDirectoryEntry _local;
        protected readonly ILogger _logger;
        protected readonly ILogging _logging;
        protected readonly IDateTimeProvider _dateTime;
        protected readonly IEnvironment _environment;
        protected readonly IDirectoryEntryProvider _directoryEntryProvider;

        public LocalUsersAndGroups(IEnvironment environment, ILogger logger, IDirectoryEntryProvider directoryEntryProvider, IDateTimeProvider dateTime, ILogging logging)
        {
            _environment = environment;
            _directoryEntryProvider = directoryEntryProvider;
            _dateTime = dateTime;
            _logger = logger;
            _logging = logging;

            // The local computer entry is fetched once and shared for the object's lifetime.
            _local = _directoryEntryProvider.GetLocalComputer();
        }

        /// <summary>
        /// Returns an empty string when reading the SID throws, so callers compare against an empty
        /// string instead of handling exceptions.
        /// </summary>
        protected string TryGetSid(IDirectoryEntry entry)
        {
            try
            {
                return entry.ObjectSid;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"GetLocalGroupReport(): Failed to get SID from {entry.Name}");
                return string.Empty;
            }
        }

        #region IDisposable Support
        bool disposedValue = false;

        /// <summary>
        /// The flag makes repeated Dispose calls harmless; the local computer entry is released
        /// only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _local?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
