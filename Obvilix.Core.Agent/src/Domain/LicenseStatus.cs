/*
 * Condenses per-type license statuses into the licenses the agent may use and the license types it
 * is allowed. Every status is kept as given, but only statuses reported Valid or
 * OutsideLicenseUseRange add their type flag and their individually valid licenses. Results are
 * fixed at construction and exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.Agent.Domain
{
    internal class LicenseStatus
    {
        private List<LicenseManifest<ObvilixLicense>> _licenses = new List<LicenseManifest<ObvilixLicense>>();
        private List<ObvilixLicenseTypeStatus> _licenseStatuses = new List<ObvilixLicenseTypeStatus>();
        
        public LicenseStatus(IEnumerable<ObvilixLicenseTypeStatus> obvilixLicenseTypeStatus)
        {
            // Keyed by license GUID, so a license listed under several statuses is kept once, the
            // later occurrence replacing the earlier.
            var validLicenses = new Dictionary<Guid, LicenseManifest<ObvilixLicense>>();
            foreach (var status in obvilixLicenseTypeStatus)
            {
                _licenseStatuses.Add(status);
                if (status.Status == ObvilixLicenseFileStatus.Valid ||
                    status.Status == ObvilixLicenseFileStatus.OutsideLicenseUseRange)
                {
                    // Flags accumulate with bitwise OR: two accepted statuses of different types
                    // leave both flags set. With no accepted status, AllowedTypes keeps the enum's
                    // default value.
                    AllowedTypes |= status.LicenseType;
                    foreach (var license in status.Licenses)
                    {
                        if (license.IsValid())
                        {
                            // The file being in an accepted state does not vouch for each license
                            // inside it; IsValid filters them one by one.
                            validLicenses[license.Data.LicenseGuid] = license;
                        }
                    }
                }
            }

            foreach (var license in validLicenses.Values)
            {
                _licenses.Add(license);
            }
        }

        /// <summary>
        /// AsReadOnly builds a fresh wrapper on each access, so callers can read but not add or
        /// remove entries.
        /// </summary>
        public ReadOnlyCollection<LicenseManifest<ObvilixLicense>> Licenses => _licenses.AsReadOnly();

        public ReadOnlyCollection<ObvilixLicenseTypeStatus> LicenseStatuses => _licenseStatuses.AsReadOnly();

        public LicenseType AllowedTypes { get; }
    }
}
