/*
 * Builds a software update compliance view from result envelopes. Devices are loaded first, then
 * each update record is linked to loaded devices by resource ID, then update groups are collected.
 * FilterAndProcessResults narrows the known updates by age, deployment, selected groups and
 * classification, then marks each device NonCompliant, Compliant or Unknown against that set.
 * Filter settings stay in fields between calls, so filters can be reapplied without reloading,
 * while ClearResults drops the loaded data. Update objects are shared by reference between devices
 * and lists, one per CI_ID.
 */
using Newtonsoft.Json;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Common.Extensions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.RightClickTools.Dto.DashboardResults
{
    /// <summary>
    /// T needs a parameterless constructor because ProcessDeviceCollectionMember creates devices
    /// with new T.
    /// </summary>
    public class SoftwareUpdatesResults<T> where T : ISoftwareUpdateDevice, new()
    {
        public List<SoftwareUpdate> FilteredMissingUpdates { get; private set; } = new List<SoftwareUpdate>();
        /// <summary>
        /// A new list is built from the dictionary on each read, so changing the returned list does
        /// not change the stored devices.
        /// </summary>
        public List<T> SoftwareUpdateDevices => _devices.Values.ToList();
        public List<SoftwareUpdateGroup> SoftwareUpdateGroups { get; } = new List<SoftwareUpdateGroup>();

        /// <summary>
        /// Each count rescans every device on each read. Devices added since the last compliance
        /// pass still count as Unknown.
        /// </summary>
        public int CompliantCount => _devices.Values.Where(d => d.DeviceCompliance == DeviceCompliance.Compliant).Count();
        public int NonCompliantCount => _devices.Values.Where(d => d.DeviceCompliance == DeviceCompliance.NonCompliant).Count();
        public int UnknownCount => _devices.Values.Where(d => d.DeviceCompliance == DeviceCompliance.Unknown).Count();

        public List<uint> SoftwareUpdateDevicesResourceIds => _devices.Keys.ToList();

        /// <summary>
        /// Every distinct update seen, keyed by CI_ID. FilterByAge starts from all of these,
        /// including updates with no device links.
        /// </summary>
        private readonly ConcurrentDictionary<uint, SoftwareUpdate> _softwareUpdates = new ConcurrentDictionary<uint, SoftwareUpdate>();
        /// <summary>
        /// Output of the whole filter chain. The missing and installed lists are reduced to its
        /// members.
        /// </summary>
        private readonly List<SoftwareUpdate> _finalFilteredUpdates = new List<SoftwareUpdate>();
        private readonly List<uint> _updateGroupFilters = new List<UInt32>();

        /// <summary>
        /// Updates that at least one device is missing. Each update appears here once.
        /// </summary>
        private readonly List<SoftwareUpdate> _allMissingUpdates = new List<SoftwareUpdate>();
        private readonly List<SoftwareUpdate> _allInstalledUpdates = new List<SoftwareUpdate>();
        private List<SoftwareUpdate> _filteredInstalledUpdates = new List<SoftwareUpdate>();

        private readonly ConcurrentDictionary<uint, T> _devices = new ConcurrentDictionary<uint, T>();


        /// <summary>
        /// The query is narrowed step by step and only enumerated in FilterByClassification, so the
        /// steps before it just stack predicates.
        /// </summary>
        private IQueryable<SoftwareUpdate> _filteredUpdates;

        /// <summary>
        /// Every classification is included by default. A flag changes only when a filter of its
        /// kind arrives, and then keeps that value for later runs.
        /// </summary>
        private bool _securityUpdates = true;
        private bool _criticalUpdates = true;
        private bool _updateRollups = true;
        private bool _updates = true;
        private bool _definitionUpdates = true;
        private bool _otherUpdates = true;
        private bool _limitToDeployed;
        /// <summary>
        /// Day count for the age filter. Zero keeps every update created on or before the results
        /// time.
        /// </summary>
        private double _maxAge;

        public void ProcessResults(IEnumerable<ObvilixResultEnvelope> deviceCollectionMembersResults,
            IEnumerable<ObvilixResultEnvelope> softwareUpdatesResults, IEnumerable<ObvilixResultEnvelope> softwareUpdateGroupResults,
            ICollection<ClientSideFilterDto> clientSideFilters, DateTime resultsCreated)
        {
            // Devices must be loaded before updates, because ProcessSoftwareUpdate links only to
            // resource IDs already in the device dictionary. Failed envelopes are skipped.
            foreach (var i in deviceCollectionMembersResults)
            {
                if (i.Result.IsSuccessful) ProcessDeviceCollectionMember(i);
            }

            foreach (var i in softwareUpdatesResults)
            {
                if (i.Result.IsSuccessful) ProcessSoftwareUpdate(i);
            }

            if (softwareUpdateGroupResults != null)
            {
                // It can come back empty because of settings or feature limitations
                foreach (var i in softwareUpdateGroupResults)
                {
                    // No success check is made here, because ProcessSoftwareUpdateGroup checks and
                    // returns null on failure.
                    ProcessSoftwareUpdateGroup(i);
                }
            }

            FilterAndProcessResults(clientSideFilters, resultsCreated);
        }

        /// <summary>
        /// FilterByAge rebuilds the query from all updates, so it must run first. The missing and
        /// installed lists need the classification result before compliance is judged. Call this
        /// alone to apply new filters to data already loaded.
        /// </summary>
        public void FilterAndProcessResults(ICollection<ClientSideFilterDto> clientSideFilters, DateTime resultsCreated)
        {
            ProcessClientSideFilters(clientSideFilters);
            FilterByAge(resultsCreated);
            FilterByDeployed();
            FilterBySoftwareUpdateGroups();
            FilterByClassification();
            FilterMissingUpdatesByFilters();
            FilterInstalledUpdatesByFilters();
            DetermineDeviceComplianceByFilters();
        }

        public void ClearResults()
        {
            // Filter flags, the age and the group settings are left unchanged here.
            _softwareUpdates.Clear();
            _devices.Clear();
            SoftwareUpdateGroups.Clear();

            _allMissingUpdates.Clear();
            FilteredMissingUpdates.Clear();
            _allInstalledUpdates.Clear();
            _filteredInstalledUpdates.Clear();
        }

        /// <summary>
        /// Returns the new device, or default(T) when a device with that resource ID is already
        /// loaded, so callers must handle that result. A member with no ResourceID is stored under
        /// ID 0, and a missing Client value becomes 0.
        /// </summary>
        public T ProcessDeviceCollectionMember(ObvilixResultEnvelope result)
        {
            T value;
            var target = result.Result.Result as SMS_R_System;

            if (target.ResourceID.HasValue && _devices.ContainsKey(target.ResourceID.Value))
            {
                value = default(T);
            }
            else
            {
                value = new T
                {
                    Name = target.ComputerName,
                    ID = target.ResourceID.HasValue ? target.ResourceID.Value : 0,
                    IpAddress = target.IpAddress,
                    Domain = target.FullDomainName,
                    Client = target.Client.HasValue ? target.Client.Value : 0,
                    DeviceCompliance = DeviceCompliance.Unknown
                };

                _devices.AddOrUpdate(value.ID, value);
            }

            return value;
        }

        /// <summary>
        /// Copies an authorization list's update CI_IDs into a new group. A group whose CI_ID is
        /// already listed is not added again, but the new object is still returned.
        /// </summary>
        public SoftwareUpdateGroup ProcessSoftwareUpdateGroup(ObvilixResultEnvelope result)
        {
            if (result.Result.IsSuccessful)
            {
                var target = result.Result.Result as SMS_AuthorizationList;
                var sug = new SoftwareUpdateGroup
                {
                    CI_ID = target.CI_ID.Value,
                    Name = target.LocalizedDisplayName
                };

                foreach (var item in target.Updates)
                {
                    sug.Updates.Add(item);
                }

                if (SoftwareUpdateGroups.Any(u => u.CI_ID == sug.CI_ID) == false)
                {
                    SoftwareUpdateGroups.Add(sug);
                }

                return sug;
            }
            else
            {
                return null;
            }
        }
        public SoftwareUpdate ProcessSoftwareUpdate(ObvilixResultEnvelope result)
        {
            var target = result.Result.Result as SoftwareUpdateWithDeviceData;
            var ci_id = target.Update.CI_ID.Value;
            // Category IDs become dictionary keys for lookup. ToDictionary throws if the same ID
            // appears twice.
            var categoryInstanceUniqueIds = target.Update.CategoryInstance_UniqueIDs.ToDictionary(d => d, d => d);

            SoftwareUpdate softwareUpdate = new SoftwareUpdate
            {
                Name = target.Update.LocalizedDisplayName,
                ID = ci_id,
                DateCreated = target.Update.DateCreated.Value,
                Deployed = target.Update.IsDeployed,
                KBArticle = target.Update.ArticleID,
                Classification = categoryInstanceUniqueIds.ContainsKey("UpdateClassification:e6cf1350-c01b-414d-a61f-263d14d133b4") ? UpdateClassification.Critical :
                categoryInstanceUniqueIds.ContainsKey("UpdateClassification:0fa1201d-4330-4fa8-8ae9-b877473b6441") ? UpdateClassification.Security :
                categoryInstanceUniqueIds.ContainsKey("UpdateClassification:28bc880e-0592-4cbf-8f95-c79b17911d5f") ? UpdateClassification.UpdateRollups :
                categoryInstanceUniqueIds.ContainsKey("UpdateClassification:cd5ffd1e-e932-4e3a-bf74-18bf0b1bbd83") ? UpdateClassification.Updates :
                categoryInstanceUniqueIds.ContainsKey("UpdateClassification:e0789628-ce08-4437-be74-2495b842f43b") ? UpdateClassification.Definition :
                UpdateClassification.Other,
                ReleaseNotes = target.Update.LocalizedInformativeURL
            };

            // When the CI_ID is already known, the object just built is dropped and the stored one
            // is used. Links from repeated results therefore gather on the first object.
            if (_softwareUpdates.TryGetValue(softwareUpdate.ID, out var existingUpdate))
            {
                softwareUpdate = existingUpdate;
            }
            else
            {
                _softwareUpdates.AddOrUpdate(softwareUpdate.ID, softwareUpdate);
            }

            // Resource IDs not in the device dictionary are ignored. A missing update is linked
            // both ways, but an installed update is linked only on the device.
            if (target.DeviceResourceIdsMissingUpdate.Any())
            {
                foreach (var item in target.DeviceResourceIdsMissingUpdate)
                {
                    if (_devices.TryGetValue(item, out var device))
                    {
                        device.MissingUpdates.Add(softwareUpdate);
                        softwareUpdate.DevicesMissing.Add(device);
                    }
                }
            }

            if (target.DeviceResourceIdsWithUpdateInstalled.Any())
            {
                foreach (var item in target.DeviceResourceIdsWithUpdateInstalled)
                {
                    if (_devices.TryGetValue(item, out var device))
                    {
                        device.InstalledUpdates.Add(softwareUpdate);
                    }
                }
            }

            // Because one object is reused per CI_ID, the Contains checks keep each update in each
            // list once.
            if (target.DeviceResourceIdsMissingUpdate.Any() && !_allMissingUpdates.Contains(softwareUpdate)) _allMissingUpdates.Add(softwareUpdate);
            if (target.DeviceResourceIdsWithUpdateInstalled.Any() && !_allInstalledUpdates.Contains(softwareUpdate)) _allInstalledUpdates.Add(softwareUpdate);

            return softwareUpdate;
        }

        /// <summary>
        /// Group filters are cleared and rebuilt on every call. If several filters of one other
        /// kind appear, the last one wins. Boolean text is lowercased, so True parses as JSON true.
        /// </summary>
        private void ProcessClientSideFilters(ICollection<ClientSideFilterDto> clientSideFilters)
        {
            _updateGroupFilters.Clear();

            if (clientSideFilters != null)
            {
                foreach (var filter in clientSideFilters)
                {
                    if (filter.Type == ClientSideFilterType.Security)
                    {
                        _securityUpdates = JsonConvert.DeserializeObject<bool>(filter.Value?.ToLower());
                    }
                    else if (filter.Type == ClientSideFilterType.Critical)
                    {
                        _criticalUpdates = JsonConvert.DeserializeObject<bool>(filter.Value?.ToLower());
                    }
                    else if (filter.Type == ClientSideFilterType.UpdateRollups)
                    {
                        _updateRollups = JsonConvert.DeserializeObject<bool>(filter.Value?.ToLower());
                    }
                    else if (filter.Type == ClientSideFilterType.Definition)
                    {
                        _definitionUpdates = JsonConvert.DeserializeObject<bool>(filter.Value?.ToLower());
                    }
                    else if (filter.Type == ClientSideFilterType.Updates)
                    {
                        _updates = JsonConvert.DeserializeObject<bool>(filter.Value?.ToLower());
                    }
                    else if (filter.Type == ClientSideFilterType.Other)
                    {
                        _otherUpdates = JsonConvert.DeserializeObject<bool>(filter.Value?.ToLower());
                    }
                    else if (filter.Type == ClientSideFilterType.LimitToDeployedUpdates)
                    {
                        _limitToDeployed = JsonConvert.DeserializeObject<bool>(filter.Value?.ToLower());
                    }
                    else if (filter.Type == ClientSideFilterType.UpdatesOlderThanDayCount)
                    {
                        // Parsed as a JSON number, such as 30 or 7.5 days.
                        _maxAge = JsonConvert.DeserializeObject<double>(filter.Value);
                    }
                    else if (filter.Type == ClientSideFilterType.SoftwareUpdateGroup)
                    {
                        // Each group filter adds one CI_ID, so several groups can be selected at
                        // once.
                        _updateGroupFilters.Add(JsonConvert.DeserializeObject<uint>(filter.Value));
                    }
                }
            }
        }
        private void FilterByAge(DateTime resultsCreated)
        {
            // Example: results created at time R with a max age of 30 give a cutoff of R minus 30
            // days. Only updates created at or before that cutoff remain, and a negative age moves
            // the cutoff later.
            var age = resultsCreated.AddDays(_maxAge * -1);
            _filteredUpdates = _softwareUpdates.Values.Where(u => u.DateCreated <= age).AsQueryable();
        }

        private void FilterByDeployed()
        {
            if (_limitToDeployed) _filteredUpdates = _filteredUpdates.Where(u => u.Deployed == true); // Return only deployed updates if user wants them
        }

        private void FilterBySoftwareUpdateGroups()
        {
            if (_updateGroupFilters.Count > 0)
            {
                // An update passes if its CI_ID is in any selected group. If none of the selected
                // group IDs were loaded, no updates pass.
                var filteredsugs = SoftwareUpdateGroups.Where(u => _updateGroupFilters.Any(ug => ug == u.CI_ID));
                _filteredUpdates = _filteredUpdates.Where(f => filteredsugs.Any(s => s.Updates.Any(ciid => ciid == f.ID)));
            }
        }

        private void FilterByClassification()
        {
            _finalFilteredUpdates.Clear();

            foreach (var update in _filteredUpdates)
            {
                // An update passes only when its own classification's flag is on. With every flag
                // off, the final set is empty.
                if (update.Classification == UpdateClassification.Critical && _criticalUpdates ||
                    update.Classification == UpdateClassification.Definition && _definitionUpdates ||
                    update.Classification == UpdateClassification.Other && _otherUpdates ||
                    update.Classification == UpdateClassification.Security && _securityUpdates ||
                    update.Classification == UpdateClassification.UpdateRollups && _updateRollups ||
                    update.Classification == UpdateClassification.Updates && _updates
                )
                {
                    _finalFilteredUpdates.Add(update);
                }
            }
        }

        private void FilterMissingUpdatesByFilters()
        {
            // Keeps only missing updates that survived every filter, in their load order.
            FilteredMissingUpdates = _allMissingUpdates.Where(su => _finalFilteredUpdates.Contains(su)).ToList();
        }

        private void FilterInstalledUpdatesByFilters()
        {
            _filteredInstalledUpdates = _allInstalledUpdates.Where(su => _finalFilteredUpdates.Contains(su)).ToList();
        }

        private void DetermineDeviceComplianceByFilters()
        {
            foreach (var device in _devices.Values)
            {
                // Devices are reset first, so a device that no longer matches under new filters
                // does not keep its earlier state.
                device.DeviceCompliance = DeviceCompliance.Unknown;

                // Missing updates are checked before installed ones. A device missing one filtered
                // update is NonCompliant even if it also has filtered installed updates. A device
                // with only filtered installed updates is Compliant, and one with neither stays
                // Unknown.
                if (FilteredMissingUpdates.Any(update => device.MissingUpdates.Contains(update)))
                {
                    device.DeviceCompliance = DeviceCompliance.NonCompliant;
                }
                else if (_filteredInstalledUpdates.Any(update => device.InstalledUpdates.Contains(update)))
                {
                    device.DeviceCompliance = DeviceCompliance.Compliant;
                }
            }
        }
    }
}
