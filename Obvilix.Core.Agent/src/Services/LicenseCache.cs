/*
 * Keeps one license status in memory; it is null until the first Set, which rejects null, so IsSet
 * stays true afterwards.
 */
using System;
using Obvilix.Core.Agent.Domain;

namespace Obvilix.Core.Agent.Services
{
    internal class LicenseCache : ILicenseCache
    {
        private LicenseStatus _status;

        public LicenseStatus Get()
        {
            return _status;
        }

        public void Set(LicenseStatus status)
        {
            _status = status ?? throw new ArgumentNullException(nameof(status));
        }

        public bool IsSet() => _status != null;
    }
}
