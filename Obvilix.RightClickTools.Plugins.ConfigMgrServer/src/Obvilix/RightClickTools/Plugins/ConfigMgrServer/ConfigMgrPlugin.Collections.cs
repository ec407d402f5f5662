using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions;
using CmObjectType = Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.CmObjectType;
using CollectionFolder = Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.CollectionFolder;
using SMS_R_System = Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.SMS_R_System;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin
    {
        #region Collections

        private const uint DeviceFolderType = 5000;
        private const uint UserFolderType = 5001;

        private static Collection ToCollection(IObvilixCimInstance instance)
        {
            var collection = instance.MapTo<Collection>();
            collection.ID = instance.Get("CollectionID") as string;
            return collection;
        }

        private IEnumerable<Collection> Collections(string smsProvider, string siteCode, string wql)
        {
            return GetSession(smsProvider, siteCode).QueryInstances(wql).Select(ToCollection).ToList();
        }

        public IEnumerable<Collection> GetAllCollections(string smsProvider, string SiteCode)
        {
            return Collections(smsProvider, SiteCode, "select * from SMS_Collection");
        }

        public IEnumerable<Collection> GetAllDeviceCollections(string smsProvider, string SiteCode)
        {
            return Collections(smsProvider, SiteCode, "select * from SMS_Collection where CollectionType = 2");
        }

        public IEnumerable<Collection> GetAllDeviceCollectionsByCollections(string smsProvider, string siteCode, List<string> CollectionIDs)
        {
            if (CollectionIDs == null || CollectionIDs.Count == 0)
            {
                return GetAllDeviceCollections(smsProvider, siteCode);
            }

            return Collections(smsProvider, siteCode, $"select * from SMS_Collection where CollectionType = 2 and CollectionID in ({WqlList(CollectionIDs)})");
        }

        public IEnumerable<Collection> GetAllUserCollections(string smsProvider, string SiteCode)
        {
            return Collections(smsProvider, SiteCode, "select * from SMS_Collection where CollectionType = 1");
        }

        public IEnumerable<Collection> GetCollectionsForComputer(string smsProvider, string SiteCode, string ResourceId)
        {
            return Collections(smsProvider, SiteCode,
                $"select SMS_Collection.* from SMS_FullCollectionMembership join SMS_Collection on SMS_Collection.CollectionID = SMS_FullCollectionMembership.CollectionID where SMS_FullCollectionMembership.ResourceID = {uint.Parse(ResourceId)} and SMS_Collection.CollectionType = 2");
        }

        public IEnumerable<Collection> GetCollectionsForUser(string smsProvider, string SiteCode, string ResourceId)
        {
            return Collections(smsProvider, SiteCode,
                $"select SMS_Collection.* from SMS_FullCollectionMembership join SMS_Collection on SMS_Collection.CollectionID = SMS_FullCollectionMembership.CollectionID where SMS_FullCollectionMembership.ResourceID = {uint.Parse(ResourceId)} and SMS_Collection.CollectionType = 1");
        }

        private IEnumerable<Collection> CollectionsInFolder(string smsProvider, string siteCode, string containerNodeId, uint folderType, int collectionType)
        {
            var session = GetSession(smsProvider, siteCode);
            var nodeId = string.IsNullOrEmpty(containerNodeId) ? 0 : uint.Parse(containerNodeId);
            var ids = session.QueryInstances($"select InstanceKey from SMS_ObjectContainerItem where ObjectType = {folderType} and ContainerNodeID = {nodeId}")
                .Select(i => i["InstanceKey"]?.Value as string).ToList();
            if (nodeId == 0)
            {
                // the root holds every collection that no folder holds
                var inFolders = new HashSet<string>(session.QueryInstances($"select InstanceKey from SMS_ObjectContainerItem where ObjectType = {folderType}")
                    .Select(i => i["InstanceKey"]?.Value as string), StringComparer.OrdinalIgnoreCase);
                return session.QueryInstances($"select * from SMS_Collection where CollectionType = {collectionType}")
                    .Where(i => !inFolders.Contains(i["CollectionID"]?.Value as string)).Select(ToCollection).ToList();
            }

            if (ids.Count == 0)
            {
                return new List<Collection>();
            }

            return session.QueryInstances($"select * from SMS_Collection where CollectionID in ({WqlList(ids)})").Select(ToCollection).ToList();
        }

        public IEnumerable<Collection> GetDeviceCollectionsInFolder(string smsProvider, string SiteCode, string ContainerNodeID)
        {
            return CollectionsInFolder(smsProvider, SiteCode, ContainerNodeID, DeviceFolderType, 2);
        }

        public IEnumerable<Collection> GetUserCollectionsInFolder(string smsProvider, string SiteCode, string ContainerNodeID)
        {
            return CollectionsInFolder(smsProvider, SiteCode, ContainerNodeID, UserFolderType, 1);
        }

        private static Folder ToFolder(IObvilixCimInstance instance)
        {
            return new Folder
            {
                ContainerNodeID = Convert.ToString(instance["ContainerNodeID"]?.Value),
                Name = instance["Name"]?.Value as string,
                ParentContainerNodeID = Convert.ToString(instance["ParentContainerNodeID"]?.Value),
                ObjectType = instance["ObjectType"]?.Value as uint?,
                SearchFolder = instance["SearchFolder"]?.Value as bool?
            };
        }

        private IEnumerable<Folder> Folders(string smsProvider, string siteCode, uint folderType, string containerNodeId)
        {
            var session = GetSession(smsProvider, siteCode);
            var all = session.QueryInstances($"select * from SMS_ObjectContainerNode where ObjectType = {folderType}").Select(ToFolder).ToList();
            var byId = all.ToDictionary(f => f.ContainerNodeID);
            foreach (var folder in all)
            {
                folder.FolderPath = FolderPath(folder, byId);
            }

            return string.IsNullOrEmpty(containerNodeId) ? all : all.Where(f => f.ParentContainerNodeID == containerNodeId).ToList();
        }

        private static string FolderPath(Folder folder, IDictionary<string, Folder> byId)
        {
            var names = new List<string>();
            var seen = new HashSet<string>();
            for (var current = folder; current != null && seen.Add(current.ContainerNodeID); byId.TryGetValue(current.ParentContainerNodeID ?? "0", out current))
            {
                names.Insert(0, current.Name);
            }

            return "\\" + string.Join("\\", names);
        }

        public IEnumerable<Folder> GetDeviceCollectionFolders(string smsProvider, string SiteCode, string ContainerNodeID = "")
        {
            return Folders(smsProvider, SiteCode, DeviceFolderType, ContainerNodeID);
        }

        public IEnumerable<Folder> GetUserCollectionFolders(string smsProvider, string SiteCode, string ContainerNodeID = "")
        {
            return Folders(smsProvider, SiteCode, UserFolderType, ContainerNodeID);
        }

        public IEnumerable<CollectionFolderInformation> GetCollectionFolderInformation(string smsProvider, string SiteCode)
        {
            var session = GetSession(smsProvider, SiteCode);
            var folders = session.QueryInstances($"select * from SMS_ObjectContainerNode where ObjectType = {DeviceFolderType} or ObjectType = {UserFolderType}").Select(ToFolder).ToList();
            var byId = folders.ToDictionary(f => f.ContainerNodeID);
            var names = session.QueryInstances("select CollectionID, Name from SMS_Collection")
                .ToDictionary(i => i["CollectionID"]?.Value as string, i => i["Name"]?.Value as string, StringComparer.OrdinalIgnoreCase);
            var result = new List<CollectionFolderInformation>();
            foreach (var item in session.QueryInstances($"select * from SMS_ObjectContainerItem where ObjectType = {DeviceFolderType} or ObjectType = {UserFolderType}"))
            {
                var collectionId = item["InstanceKey"]?.Value as string;
                var nodeId = Convert.ToString(item["ContainerNodeID"]?.Value);
                byId.TryGetValue(nodeId, out var folder);
                result.Add(new CollectionFolderInformation
                {
                    CollectionID = collectionId,
                    CollectionName = collectionId != null && names.TryGetValue(collectionId, out var name) ? name : null,
                    ContainerNodeID = item["ContainerNodeID"]?.Value as uint?,
                    FolderName = folder?.Name,
                    FolderPath = folder == null ? null : FolderPath(folder, byId),
                    ObjectType = item["ObjectType"]?.Value as uint?
                });
            }

            return result;
        }

        public IEnumerable<CollectionFolder> GetSiteDeviceCollectionsWithFoldersByCollections(string smsProvider, string siteCode, List<string> CollectionIDs)
        {
            return CollectionsWithFolders(smsProvider, siteCode, DeviceFolderType, 2, CollectionIDs)
                .Select(f => new CollectionFolder { Id = f.Id, ParentId = f.ParentId, Name = f.Name, Type = f.Type }).ToList();
        }

        public IEnumerable<UserCollectionOrFolder> GetUserCollectionsWithFolders(string smsProvider, string siteCode)
        {
            return CollectionsWithFolders(smsProvider, siteCode, UserFolderType, 1, null);
        }

        /// <summary>
        /// Folders and collections as one tree: a collection's parent is its folder's node ID ("0" at the root).
        /// </summary>
        private List<UserCollectionOrFolder> CollectionsWithFolders(string smsProvider, string siteCode, uint folderType, int collectionType, List<string> collectionIds)
        {
            var session = GetSession(smsProvider, siteCode);
            var result = session.QueryInstances($"select * from SMS_ObjectContainerNode where ObjectType = {folderType}")
                .Select(ToFolder)
                .Select(f => new UserCollectionOrFolder { Id = f.ContainerNodeID, ParentId = f.ParentContainerNodeID, Name = f.Name, Type = CmObjectType.Folder })
                .ToList();
            var parents = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var item in session.QueryInstances($"select InstanceKey, ContainerNodeID from SMS_ObjectContainerItem where ObjectType = {folderType}"))
            {
                parents[item["InstanceKey"]?.Value as string ?? ""] = Convert.ToString(item["ContainerNodeID"]?.Value);
            }

            var wql = $"select CollectionID, Name from SMS_Collection where CollectionType = {collectionType}";
            if (collectionIds != null && collectionIds.Count > 0)
            {
                wql += $" and CollectionID in ({WqlList(collectionIds)})";
            }

            foreach (var instance in session.QueryInstances(wql))
            {
                var id = instance["CollectionID"]?.Value as string;
                result.Add(new UserCollectionOrFolder
                {
                    Id = id,
                    Name = instance["Name"]?.Value as string,
                    ParentId = id != null && parents.TryGetValue(id, out var parent) ? parent : "0",
                    Type = CmObjectType.Collection
                });
            }

            return result;
        }

        public async Task<IEnumerable<SMS_R_System>> GetDeviceCollectionMembers(string smsProvider, string SiteCode, string CollectionID)
        {
            return await Task.Run(() => Query<SMS_R_System>(smsProvider, SiteCode,
                $"select SMS_R_System.* from SMS_R_System join SMS_FullCollectionMembership on SMS_R_System.ResourceID = SMS_FullCollectionMembership.ResourceID where SMS_FullCollectionMembership.CollectionID = '{Wql(CollectionID)}'"));
        }

        public async Task<IEnumerable<SMS_R_System>> GetDeviceCollectionMembersByCollections(string smsProvider, string SiteCode, List<string> CollectionIDs, IGenericCallback<SMS_R_System> callback)
        {
            var session = GetSession(smsProvider, SiteCode);
            var seen = new HashSet<uint?>();
            var items = new List<Func<SMS_R_System>>();
            foreach (var collectionId in CollectionIDs ?? new List<string>())
            {
                foreach (var instance in session.QueryInstances($"select SMS_R_System.* from SMS_R_System join SMS_FullCollectionMembership on SMS_R_System.ResourceID = SMS_FullCollectionMembership.ResourceID where SMS_FullCollectionMembership.CollectionID = '{Wql(collectionId)}'"))
                {
                    if (seen.Add(instance["ResourceID"]?.Value as uint?))
                    {
                        items.Add(() => instance.MapTo<SMS_R_System>());
                    }
                }
            }

            await StreamResults(items, callback);
            return new List<SMS_R_System>();
        }

        private static uint CollectionTypeOf(IObvilixCimInstance collection)
        {
            return Convert.ToUInt32(collection["CollectionType"]?.Value ?? 0u);
        }

        private IObvilixCimInstance GetCollection(IObvilixCimSession session, string collectionId)
        {
            return Single(session, $"select * from SMS_Collection where CollectionID = '{Wql(collectionId)}'", $"Collection {collectionId}");
        }

        private void AddDirectRule(IObvilixCimSession session, IObvilixCimInstance collection, string resourceClass, uint resourceId, string ruleName)
        {
            var rule = session.CreateLocalInstance("SMS_CollectionRuleDirect", new Dictionary<string, object>
            {
                { "ResourceClassName", resourceClass },
                { "ResourceID", resourceId },
                { "RuleName", ruleName }
            });
            Invoke(session, collection, "AddMembershipRule", ("collectionRule", rule));
        }

        private void RemoveDirectRule(IObvilixCimSession session, IObvilixCimInstance collection, string resourceClass, uint resourceId, string ruleName)
        {
            var rule = session.CreateLocalInstance("SMS_CollectionRuleDirect", new Dictionary<string, object>
            {
                { "ResourceClassName", resourceClass },
                { "ResourceID", resourceId },
                { "RuleName", ruleName }
            });
            Invoke(session, collection, "DeleteMembershipRule", ("collectionRule", rule));
        }

        /// <summary>
        /// Adds or removes direct membership rules for resources found by name or resource ID, one result per resource.
        /// </summary>
        private async Task<IEnumerable<AddResourceToCollectionResults>> ChangeMembership(string smsProvider, string siteCode, IEnumerable<string> resources, bool byResourceId, string resourceClass, string collectionId, bool add, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            var session = GetSession(smsProvider, siteCode);
            var collection = GetCollection(session, collectionId);
            var nameProperty = resourceClass == "SMS_R_User" ? "UniqueUserName" : "Name";
            var items = new List<Func<AddResourceToCollectionResults>>();
            foreach (var resource in resources ?? Enumerable.Empty<string>())
            {
                items.Add(() =>
                {
                    var result = new AddResourceToCollectionResults { Name = resource, CollectionID = collectionId };
                    try
                    {
                        var where = byResourceId ? $"ResourceID = {uint.Parse(resource)}" : $"{nameProperty} = '{Wql(resource)}'";
                        var found = session.QueryInstances($"select ResourceID, Name from {resourceClass} where {where}").ToList();
                        if (found.Count == 0 && !byResourceId && resourceClass == "SMS_R_User")
                        {
                            found = session.QueryInstances($"select ResourceID, Name from {resourceClass} where UserName = '{Wql(resource)}'").ToList();
                        }

                        if (found.Count == 0)
                        {
                            result.Message = "Not found in ConfigMgr";
                            return result;
                        }

                        foreach (var instance in found)
                        {
                            var resourceId = Convert.ToUInt32(instance["ResourceID"]?.Value);
                            var ruleName = instance["Name"]?.Value as string ?? resource;
                            if (add)
                            {
                                AddDirectRule(session, collection, resourceClass, resourceId, ruleName);
                            }
                            else
                            {
                                RemoveDirectRule(session, collection, resourceClass, resourceId, ruleName);
                            }

                            result.ResourceID = resourceId.ToString();
                        }

                        result.Success = true;
                        result.Message = add ? "Added to collection" : "Removed from collection";
                    }
                    catch (Exception exception)
                    {
                        _logger.LogError(exception, "ChangeMembership(): {resource} {collectionId}", resource, collectionId);
                        result.Message = exception.Message;
                    }

                    return result;
                });
            }

            var results = await StreamResults(items, callback);
            Invoke(session, collection, "RequestRefresh", ("IncludeSubCollections", false));
            return callback == null ? results : new List<AddResourceToCollectionResults>();
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> AddComputerNamesToCollection(string smsProvider, string SiteCode, IEnumerable<string> Computers, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, Computers, false, "SMS_R_System", CollectionID, true, callback);
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> AddComputersToCollection(string smsProvider, string SiteCode, IEnumerable<string> Computers, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, Computers, false, "SMS_R_System", CollectionID, true, callback);
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> AddComputerResourceIdsToCollection(string smsProvider, string SiteCode, IEnumerable<string> ResourceIds, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, ResourceIds, true, "SMS_R_System", CollectionID, true, callback);
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> RemoveComputersFromCollection(string smsProvider, string SiteCode, IEnumerable<string> Computers, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, Computers, false, "SMS_R_System", CollectionID, false, callback);
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> RemoveComputerResourceIdsFromCollection(string smsProvider, string SiteCode, IEnumerable<string> ResourceIds, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, ResourceIds, true, "SMS_R_System", CollectionID, false, callback);
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> AddUsersToCollection(string smsProvider, string SiteCode, IEnumerable<string> Users, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, Users, false, "SMS_R_User", CollectionID, true, callback);
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> RemoveUsersFromCollection(string smsProvider, string SiteCode, IEnumerable<string> Users, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, Users, false, "SMS_R_User", CollectionID, false, callback);
        }

        public Task<IEnumerable<AddResourceToCollectionResults>> RemoveUserResourceIdsFromCollection(string smsProvider, string SiteCode, IEnumerable<string> ResourceIds, string CollectionID, IGenericCallback<AddResourceToCollectionResults> callback)
        {
            return ChangeMembership(smsProvider, SiteCode, ResourceIds, true, "SMS_R_User", CollectionID, false, callback);
        }

        public void AddComputerResourceIdToCollection(string smsProvider, string siteCode, string ResourceId, string collectionId)
        {
            var session = GetSession(smsProvider, siteCode);
            var collection = GetCollection(session, collectionId);
            var resourceId = uint.Parse(ResourceId);
            var system = Single(session, $"select ResourceID, Name from SMS_R_System where ResourceID = {resourceId}", $"Device {ResourceId}");
            AddDirectRule(session, collection, "SMS_R_System", resourceId, system["Name"]?.Value as string ?? ResourceId);
            Invoke(session, collection, "RequestRefresh", ("IncludeSubCollections", false));
        }

        public void AddUserToCollection(string smsProvider, string SiteCode, string ResourceId, string CollectionID)
        {
            var session = GetSession(smsProvider, SiteCode);
            var collection = GetCollection(session, CollectionID);
            var resourceId = uint.Parse(ResourceId);
            var user = Single(session, $"select ResourceID, Name from SMS_R_User where ResourceID = {resourceId}", $"User {ResourceId}");
            AddDirectRule(session, collection, "SMS_R_User", resourceId, user["Name"]?.Value as string ?? ResourceId);
            Invoke(session, collection, "RequestRefresh", ("IncludeSubCollections", false));
        }

        /// <summary>
        /// Collection variables, maintenance windows and power plans of a collection (SMS_CollectionSettings, lazy properties).
        /// </summary>
        private IObvilixCimInstance CollectionSettings(IObvilixCimSession session, string collectionId)
        {
            var settings = session.QueryInstances($"select * from SMS_CollectionSettings where CollectionID = '{Wql(collectionId)}'").FirstOrDefault();
            return settings == null ? null : session.GetInstance("SMS_CollectionSettings", settings.Path) ?? settings;
        }

        private static IEnumerable<IObvilixCimInstance> Embedded(IObvilixCimInstance instance, string property)
        {
            return (instance?[property]?.Value as IEnumerable<IObvilixCimInstance>) ?? Enumerable.Empty<IObvilixCimInstance>();
        }

        private static List<CollectionVariable> Variables(IObvilixCimInstance settings, string collectionId)
        {
            return Embedded(settings, "CollectionVariables").Select(v => new CollectionVariable
            {
                Name = v["Name"]?.Value as string,
                Value = v["Value"]?.Value as string,
                Hidden = v["IsMasked"]?.Value as bool? ?? false,
                CollectionID = collectionId
            }).ToList();
        }

        private static List<MaintenanceWindow> Windows(IObvilixCimInstance settings, string collectionId, string collectionName)
        {
            return Embedded(settings, "ServiceWindows").Select(w => new MaintenanceWindow
            {
                Name = w["Name"]?.Value as string,
                Description = w["Description"]?.Value as string,
                Duration = Convert.ToUInt32(w["Duration"]?.Value ?? 0u),
                StartTime = w["StartTime"]?.Value is DateTime start ? start : (w["StartTime"]?.Value is string text ? CimInstanceMapper.ParseDate(text) : default),
                Type = (MaintenanceWindow.WindowType)Convert.ToInt32(w["ServiceWindowType"]?.Value ?? 1),
                IsEnabled = w["IsEnabled"]?.Value as bool? ?? false,
                IsGMT = w["IsGMT"]?.Value as bool? ?? false,
                ServiceWindowSchedules = w["ServiceWindowSchedules"]?.Value as string,
                CollectionID = collectionId,
                CollectionName = collectionName
            }).ToList();
        }

        private static List<PowerPlan> PowerPlans(IObvilixCimInstance settings, string collectionId, string collectionName)
        {
            return Embedded(settings, "PowerConfigs").Select(p => new PowerPlan
            {
                PeakName = p["PeakPowerPlanName"]?.Value as string ?? Convert.ToString(p["PeakPowerPlan"]?.Value),
                NonPeakName = p["NonPeakPowerPlanName"]?.Value as string ?? Convert.ToString(p["NonPeakPowerPlan"]?.Value),
                PeakStart = Convert.ToString(p["PeakStartTimeHoursMin"]?.Value),
                PeakDuration = p["DurationInSec"]?.Value == null ? null : TimeSpan.FromSeconds(Convert.ToDouble(p["DurationInSec"].Value)).ToString(),
                PeakEnd = p["PeakStartTimeHoursMin"]?.Value == null || p["DurationInSec"]?.Value == null ? null : EndTime(Convert.ToString(p["PeakStartTimeHoursMin"].Value), Convert.ToDouble(p["DurationInSec"].Value)),
                WakeTime = Convert.ToString(p["WakeUpTimeHoursMin"]?.Value),
                ApplySettings = Convert.ToString(settings?["UseCluster"]?.Value ?? true),
                CollectionID = collectionId,
                CollectionName = collectionName
            }).ToList();
        }

        /// <summary>
        /// The end of a peak period: start (HHMM) plus its duration, as HH:MM.
        /// </summary>
        private static string EndTime(string hoursMinutes, double seconds)
        {
            var text = hoursMinutes.PadLeft(4, '0');
            var start = new TimeSpan(int.Parse(text.Substring(0, text.Length - 2)), int.Parse(text.Substring(text.Length - 2)), 0);
            var end = start.Add(TimeSpan.FromSeconds(seconds));
            return $"{(int)end.TotalHours % 24:00}:{end.Minutes:00}";
        }

        public IEnumerable<CollectionVariable> GetCollectionVariablesForComputer(string smsProvider, string SiteCode, string ResourceId)
        {
            var session = GetSession(smsProvider, SiteCode);
            return GetCollectionsForComputer(smsProvider, SiteCode, ResourceId)
                .SelectMany(c => Variables(CollectionSettings(session, c.ID), c.ID)).ToList();
        }

        public IEnumerable<MaintenanceWindow> GetServiceWindowsForComputer(string smsProvider, string SiteCode, string ResourceId)
        {
            var session = GetSession(smsProvider, SiteCode);
            return GetCollectionsForComputer(smsProvider, SiteCode, ResourceId)
                .SelectMany(c => Windows(CollectionSettings(session, c.ID), c.ID, c.Name)).ToList();
        }

        public IEnumerable<PowerPlan> GetPowerConfigsForComputer(string smsProvider, string SiteCode, string ResourceId)
        {
            var session = GetSession(smsProvider, SiteCode);
            return GetCollectionsForComputer(smsProvider, SiteCode, ResourceId)
                .SelectMany(c => PowerPlans(CollectionSettings(session, c.ID), c.ID, c.Name)).ToList();
        }

        public IEnumerable<DeviceCollection> GetDeviceCollectionFullInformation(string smsProvider, string SiteCode, string ResourceId)
        {
            var session = GetSession(smsProvider, SiteCode);
            var folders = Folders(smsProvider, SiteCode, DeviceFolderType, "").ToDictionary(f => f.ContainerNodeID);
            var folderOf = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var item in session.QueryInstances($"select InstanceKey, ContainerNodeID from SMS_ObjectContainerItem where ObjectType = {DeviceFolderType}"))
            {
                folderOf[item["InstanceKey"]?.Value as string ?? ""] = Convert.ToString(item["ContainerNodeID"]?.Value);
            }

            var result = new List<DeviceCollection>();
            foreach (var collection in GetCollectionsForComputer(smsProvider, SiteCode, ResourceId))
            {
                var settings = CollectionSettings(session, collection.ID);
                result.Add(new DeviceCollection
                {
                    ID = collection.ID,
                    Name = collection.Name,
                    Comment = collection.Comment,
                    CollectionType = collection.CollectionType,
                    MemberCount = collection.MemberCount,
                    LimitToCollectionID = collection.LimitToCollectionID,
                    LimitToCollectionName = collection.LimitToCollectionName,
                    LastRefreshTime = collection.LastRefreshTime,
                    IsBuiltIn = collection.IsBuiltIn,
                    IsReferenceCollection = collection.IsReferenceCollection,
                    FolderPath = folderOf.TryGetValue(collection.ID ?? "", out var nodeId) && folders.TryGetValue(nodeId, out var folder) ? folder.FolderPath : "\\",
                    Variables = Variables(settings, collection.ID),
                    MaintenanceWindows = Windows(settings, collection.ID, collection.Name),
                    PowerPlan = PowerPlans(settings, collection.ID, collection.Name)
                });
            }

            return result;
        }

        #endregion
    }
}
