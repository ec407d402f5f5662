using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin
    {
        #region Hardware inventory

        /// <summary>
        /// Streams the rows of an inventory class, limited to a collection's members when one is given.
        /// </summary>
        private async Task<IEnumerable<T>> Inventory<T>(string smsProvider, string siteCode, string className, IGenericCallback<T> callback, string collectionId) where T : new()
        {
            _logger.LogInformation("START Inventory {className}", className);
            var session = GetSession(smsProvider, siteCode);
            IEnumerable<IObvilixCimInstance> rows = session.QueryInstances($"select * from {className}").ToList();
            if (!string.IsNullOrEmpty(collectionId))
            {
                var members = new HashSet<object>(session.QueryInstances($"select ResourceID from SMS_FullCollectionMembership where CollectionID = '{Wql(collectionId)}'")
                    .Select(m => m["ResourceID"]?.Value));
                rows = rows.Where(r => members.Contains(r["ResourceID"]?.Value));
            }

            await StreamResults(rows.Select<IObvilixCimInstance, Func<T>>(r => () => r.MapTo<T>()).ToList(), callback);
            _logger.LogInformation("END Inventory {className}", className);
            return new List<T>();
        }

        public Task<IEnumerable<SMS_G_SYSTEM_BASEBOARD>> GetBaseboardInformation(string smsProvider, string siteCode, IGenericCallback<SMS_G_SYSTEM_BASEBOARD> callback, string collectionId = "")
        {
            return Inventory(smsProvider, siteCode, "SMS_G_System_BASEBOARD", callback, collectionId);
        }

        public Task<IEnumerable<SMS_G_SYSTEM_COMPUTER_SYSTEM>> GetComputerSystemInformation(string smsProvider, string siteCode, IGenericCallback<SMS_G_SYSTEM_COMPUTER_SYSTEM> callback, string collectionId = "")
        {
            return Inventory(smsProvider, siteCode, "SMS_G_System_COMPUTER_SYSTEM", callback, collectionId);
        }

        public Task<IEnumerable<SMS_G_SYSTEM_Computer_System_Product>> GetComputerSystemProductInformation(string smsProvider, string siteCode, IGenericCallback<SMS_G_SYSTEM_Computer_System_Product> callback, string collectionId = "")
        {
            return Inventory(smsProvider, siteCode, "SMS_G_System_COMPUTER_SYSTEM_PRODUCT", callback, collectionId);
        }

        public Task<IEnumerable<SMS_G_System_System_Console_Usage>> GetSystemConsoleUsageData(string smsProvider, string siteCode, IGenericCallback<SMS_G_System_System_Console_Usage> callback, string collectionId = "")
        {
            return Inventory(smsProvider, siteCode, "SMS_G_System_SYSTEM_CONSOLE_USAGE", callback, collectionId);
        }

        public Task<IEnumerable<SMS_G_System_Firmware>> GetSystemFirmwareStatus(string smsProvider, string siteCode, IGenericCallback<SMS_G_System_Firmware> callback, string collectionId = "")
        {
            return Inventory(smsProvider, siteCode, "SMS_G_System_FIRMWARE", callback, collectionId);
        }

        public Task<IEnumerable<SMS_G_System_OPERATING_SYSTEM>> GetSystemOperatingSystemInformation(string smsProvider, string siteCode, IGenericCallback<SMS_G_System_OPERATING_SYSTEM> callback, string collectionId = "")
        {
            return Inventory(smsProvider, siteCode, "SMS_G_System_OPERATING_SYSTEM", callback, collectionId);
        }

        public async Task<IEnumerable<ARPData>> GetARPData(string smsProvider, string siteCode)
        {
            return await Task.Run(() =>
            {
                var session = GetSession(smsProvider, siteCode);
                var programs = new Dictionary<string, (string DisplayName, string Publisher, HashSet<object> Devices)>(StringComparer.OrdinalIgnoreCase);
                foreach (var className in new[] { "SMS_G_System_ADD_REMOVE_PROGRAMS", "SMS_G_System_ADD_REMOVE_PROGRAMS_64" })
                {
                    foreach (var row in session.QueryInstances($"select ProdID, DisplayName, Publisher, ResourceID from {className}"))
                    {
                        var prodId = row["ProdID"]?.Value as string;
                        if (string.IsNullOrEmpty(prodId))
                        {
                            continue;
                        }

                        if (!programs.TryGetValue(prodId, out var program))
                        {
                            programs[prodId] = program = (row["DisplayName"]?.Value as string, row["Publisher"]?.Value as string, new HashSet<object>());
                        }

                        program.Devices.Add(row["ResourceID"]?.Value);
                    }
                }

                return programs.Select(p => new ARPData { ProdID = p.Key, DisplayName = p.Value.DisplayName, Publisher = p.Value.Publisher, DeviceCount = p.Value.Devices.Count }).ToList();
            });
        }

        #endregion

        #region Content and distribution points

        /// <summary>
        /// The server name in a NAL path (["Display=\\SERVER\"]MSWNET:["SMS_SITE=XXX"]\\SERVER\).
        /// </summary>
        public static string ServerFromNalPath(string nalPath)
        {
            if (string.IsNullOrEmpty(nalPath))
            {
                return nalPath;
            }

            var last = nalPath.TrimEnd('\\').LastIndexOf("\\\\", StringComparison.Ordinal);
            return last < 0 ? nalPath : nalPath.Substring(last + 2).TrimEnd('\\');
        }

        private static readonly Dictionary<uint, string> DistributionStates = new Dictionary<uint, string>
        {
            { 0, "Installed" }, { 1, "Install pending" }, { 2, "Install retrying" }, { 3, "Install failed" },
            { 4, "Removal pending" }, { 5, "Removal retrying" }, { 6, "Removal failed" }, { 7, "Content updating" },
            { 8, "Content monitoring" }
        };

        private static string StateName(uint? state)
        {
            return state.HasValue && DistributionStates.TryGetValue(state.Value, out var name) ? name : null;
        }

        private static ContentDetails ToContentDetails(IObvilixCimInstance row)
        {
            var state = row["State"]?.Value as uint?;
            return new ContentDetails
            {
                PackageID = row["PackageID"]?.Value as string,
                DistributionPoint = ServerFromNalPath(row["ServerNALPath"]?.Value as string),
                SiteCode = row["SiteCode"]?.Value as string,
                State = state,
                StateName = StateName(state),
                SourceVersion = row["SourceVersion"]?.Value as uint?,
                LastCopied = row.MapTo<ContentDetails>().LastCopied,
                InstallStatus = row["InstallStatus"]?.Value as string
            };
        }

        public IEnumerable<ContentDetails> ContentDetails(string smsProvider, string SiteCode, string ContentID)
        {
            return GetSession(smsProvider, SiteCode).QueryInstances($"select * from SMS_PackageStatusDistPointsSummarizer where PackageID = '{Wql(ContentID)}'")
                .Select(ToContentDetails).ToList();
        }

        public IEnumerable<SMS_ObjectContentInfo> GetContentStatus(string smsProvider, string SiteCode, string PackageName, string PackageType, string PackageID = "")
        {
            var wql = string.IsNullOrEmpty(PackageID)
                ? $"select * from SMS_ObjectContentInfo where SoftwareName = '{Wql(PackageName)}'"
                : $"select * from SMS_ObjectContentInfo where PackageID = '{Wql(PackageID)}'";
            if (!string.IsNullOrEmpty(PackageType) && uint.TryParse(PackageType, out var type))
            {
                wql += $" and PackageType = {type}";
            }

            return Query<SMS_ObjectContentInfo>(smsProvider, SiteCode, wql);
        }

        public IEnumerable<SoftwareUpdateContentDetails> GetDistributedSoftwareUpdates(string smsProvider, string siteCode)
        {
            var session = GetSession(smsProvider, siteCode);
            var names = session.QueryInstances("select CI_ID, LocalizedDisplayName from SMS_SoftwareUpdate where IsContentProvisioned = 1")
                .ToDictionary(u => u["CI_ID"]?.Value, u => u["LocalizedDisplayName"]?.Value as string);
            return session.QueryInstances("select CI_ID, ContentUniqueID from SMS_CIToContent where ContentProvisioned = 1")
                .Where(c => names.ContainsKey(c["CI_ID"]?.Value ?? 0u))
                .Select(c => new SoftwareUpdateContentDetails
                {
                    ContentUniqueID = c["ContentUniqueID"]?.Value as string,
                    LocalizedDisplayName = names[c["CI_ID"].Value]
                }).ToList();
        }

        public IEnumerable<DistributionPointStatus> GetDistributionPointStatusForPackage(string smsProvider, string SiteCode, string PackageID)
        {
            return GetSession(smsProvider, SiteCode).QueryInstances($"select * from SMS_DistributionDPStatus where PackageID = '{Wql(PackageID)}'")
                .Select(row =>
                {
                    var status = row.MapTo<SMS_DistributionDPStatus>();
                    var messageState = row["MessageState"]?.Value as uint?;
                    return new DistributionPointStatus
                    {
                        PackageID = PackageID,
                        DistributionPoint = row["Name"]?.Value as string,
                        SiteCode = row["SiteCode"]?.Value as string,
                        MessageState = messageState,
                        MessageID = row["MessageID"]?.Value as uint?,
                        Status = messageState == 1 ? "Success" : messageState == 2 ? "In progress" : messageState == 4 ? "Error" : "Unknown",
                        LastUpdateDate = status.LastUpdateDate
                    };
                }).ToList();
        }

        private List<DistributionPointGroup> Groups(IObvilixCimSession session)
        {
            var members = session.QueryInstances("select GroupID, DPNALPath from SMS_DPGroupMembers")
                .GroupBy(m => m["GroupID"]?.Value as string ?? "")
                .ToDictionary(g => g.Key, g => g.Select(m => ServerFromNalPath(m["DPNALPath"]?.Value as string)).ToList(), StringComparer.OrdinalIgnoreCase);
            return session.QueryInstances("select * from SMS_DPGroupInfo").Select(g =>
            {
                var id = g["GroupID"]?.Value as string;
                return new DistributionPointGroup
                {
                    GroupID = id,
                    Name = g["Name"]?.Value as string,
                    Description = g["Description"]?.Value as string,
                    MemberCount = g["MemberCount"]?.Value as uint?,
                    Members = id != null && members.TryGetValue(id, out var list) ? list : new List<string>()
                };
            }).ToList();
        }

        public IEnumerable<DistributionPointGroup> GetDPGroupsWithMembers(string smsProvider, string SiteCode)
        {
            return Groups(GetSession(smsProvider, SiteCode));
        }

        public IEnumerable<DistributionPointGroup> GetDistributionPointGroupStatus(string smsProvider, string SiteCode, string PackageID)
        {
            var session = GetSession(smsProvider, SiteCode);
            var details = session.QueryInstances($"select * from SMS_DPGroupDistributionStatusDetails where PackageID = '{Wql(PackageID)}'").ToList();
            var groups = Groups(session);
            foreach (var group in groups)
            {
                var rows = details.Where(d => string.Equals(d["GroupID"]?.Value as string, group.GroupID, StringComparison.OrdinalIgnoreCase)).ToList();
                group.PackageID = PackageID;
                group.TargetedCount = (uint)rows.Count;
                group.InstalledCount = (uint)rows.Count(r => Convert.ToUInt32(r["MessageState"]?.Value ?? 0u) == 1);
                group.InProgressCount = (uint)rows.Count(r => Convert.ToUInt32(r["MessageState"]?.Value ?? 0u) == 2);
                group.FailedCount = (uint)rows.Count(r => Convert.ToUInt32(r["MessageState"]?.Value ?? 0u) == 4);
            }

            return groups.Where(g => g.TargetedCount > 0).ToList();
        }

        public async Task<IEnumerable<SMS_DistributionPointInfo>> GetDistributionPoints(string smsProvider, string SiteCode)
        {
            return await Task.Run(() => GetSession(smsProvider, SiteCode).QueryInstances("select * from SMS_DistributionPointInfo")
                .Select(i => i.To_SMS_DistributionPointInfo()).ToList());
        }

        public IEnumerable<SMS_DistributionPointInfo> GetDistributionPointsInDistributionPointGroup(string smsProvider, string SiteCode, string dpGroupID)
        {
            var session = GetSession(smsProvider, SiteCode);
            var paths = session.QueryInstances($"select DPNALPath from SMS_DPGroupMembers where GroupID = '{Wql(dpGroupID)}'")
                .Select(m => m["DPNALPath"]?.Value as string).ToList();
            if (paths.Count == 0)
            {
                return new List<SMS_DistributionPointInfo>();
            }

            return session.QueryInstances($"select * from SMS_DistributionPointInfo where NALPath in ({WqlList(paths)})")
                .Select(i => i.To_SMS_DistributionPointInfo()).ToList();
        }

        private List<DpContentInfo> DpContent(string smsProvider, string siteCode, string distributionPointName)
        {
            var session = GetSession(smsProvider, siteCode);
            var filter = string.IsNullOrEmpty(distributionPointName) ? "" : $" where NALPath like '%{Wql(distributionPointName)}%'";
            var statusFilter = string.IsNullOrEmpty(distributionPointName) ? "" : $" where ServerNALPath like '%{Wql(distributionPointName)}%'";
            var states = session.QueryInstances("select * from SMS_PackageStatusDistPointsSummarizer" + statusFilter)
                .GroupBy(s => (s["PackageID"]?.Value as string ?? "") + "|" + ServerFromNalPath(s["ServerNALPath"]?.Value as string), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            return session.QueryInstances("select * from SMS_DPContentInfo" + filter).Select(c =>
            {
                var server = ServerFromNalPath(c["NALPath"]?.Value as string);
                var packageId = c["PackageID"]?.Value as string;
                states.TryGetValue(packageId + "|" + server, out var status);
                var state = status?["State"]?.Value as uint?;
                return new DpContentInfo
                {
                    PackageID = packageId,
                    Name = c["Name"]?.Value as string,
                    ObjectType = c["ObjectType"]?.Value as uint?,
                    ContentType = c["ObjectType"]?.Value is uint type && Enum.IsDefined(typeof(ContentType), type) ? ((ContentType)type).ToString() : null,
                    SourceVersion = c["Version"]?.Value as uint?,
                    SourceSize = c["SourceSize"]?.Value == null ? (ulong?)null : Convert.ToUInt64(c["SourceSize"].Value),
                    DistributionPoint = server,
                    State = state,
                    StateName = StateName(state),
                    LastCopied = status?.MapTo<ContentDetails>().LastCopied
                };
            }).ToList();
        }

        public IEnumerable<DpContentInfo> GetDistributionPointContent(string smsProvider, string SiteCode, string distributionPointName)
        {
            return DpContent(smsProvider, SiteCode, distributionPointName);
        }

        public async Task<IEnumerable<DpContentInfo>> GetAllDistributedContent(string smsProvider, string SiteCode)
        {
            return await Task.Run(() => DpContent(smsProvider, SiteCode, null));
        }

        public IEnumerable<SMS_DistributionDPStatus> GetFailedContentOnDistributionPoint(string smsProvider, string SiteCode, string distributionPointName)
        {
            return Query<SMS_DistributionDPStatus>(smsProvider, SiteCode, $"select * from SMS_DistributionDPStatus where Name = '{Wql(distributionPointName)}' and MessageState = 4");
        }

        private List<string> ReferencedPackages(IObvilixCimSession session, string taskSequencePackageId)
        {
            return session.QueryInstances($"select RefPackageID from SMS_TaskSequencePackageReference where PackageID = '{Wql(taskSequencePackageId)}'")
                .Select(r => r["RefPackageID"]?.Value as string).Where(id => id != null).ToList();
        }

        public IEnumerable<TaskSequenceContentInformation> GetTaskSequenceContent(string smsProvider, string SiteCode, string taskSequencePackageId)
        {
            var session = GetSession(smsProvider, SiteCode);
            var result = new List<TaskSequenceContentInformation>();
            foreach (var reference in session.QueryInstances($"select * from SMS_TaskSequencePackageReference where PackageID = '{Wql(taskSequencePackageId)}'"))
            {
                var packageReference = reference.MapTo<SMS_TaskSequencePackageReference>();
                var statuses = session.QueryInstances($"select * from SMS_DistributionDPStatus where PackageID = '{Wql(reference["RefPackageID"]?.Value as string)}'").ToList();
                if (statuses.Count == 0)
                {
                    result.Add(new TaskSequenceContentInformation { SMS_TaskSequencePackageReference = packageReference });
                }

                result.AddRange(statuses.Select(s => new TaskSequenceContentInformation
                {
                    SMS_TaskSequencePackageReference = packageReference,
                    SMS_DistributionDPStatus = s.MapTo<SMS_DistributionDPStatus>()
                }));
            }

            return result;
        }

        public IEnumerable<SMS_DPGroupDistributionStatusDetails> GetDPGroupTaskSequenceContent(string smsProvider, string SiteCode, string taskSequencePackageId)
        {
            var session = GetSession(smsProvider, SiteCode);
            var packages = ReferencedPackages(session, taskSequencePackageId);
            packages.Add(taskSequencePackageId);
            return Query<SMS_DPGroupDistributionStatusDetails>(session, $"select * from SMS_DPGroupDistributionStatusDetails where PackageID in ({WqlList(packages)})");
        }

        private static string DistributionPointNalPath(IObvilixCimSession session, string distributionPointName)
        {
            var dp = Single(session, $"select NALPath from SMS_DistributionPointInfo where ServerName = '{Wql(distributionPointName)}' or NALPath like '%\\\\\\\\{Wql(distributionPointName)}\\\\%'", $"Distribution point {distributionPointName}");
            return dp["NALPath"]?.Value as string;
        }

        private static IObvilixCimInstance DistributionPointGroup(IObvilixCimSession session, string groupName)
        {
            return Single(session, $"select * from SMS_DistributionPointGroup where Name = '{Wql(groupName)}'", $"Distribution point group {groupName}");
        }

        private static IObvilixCimInstance PackageOnDistributionPoint(IObvilixCimSession session, string packageId, string distributionPointName)
        {
            return Single(session, $"select * from SMS_DistributionPoint where PackageID = '{Wql(packageId)}' and ServerNALPath like '%{Wql(distributionPointName)}%'", $"Package {packageId} on {distributionPointName}");
        }

        public void AddContentToDp(string smsProvider, string SiteCode, string PackageID, string DistributionPointName)
        {
            var session = GetSession(smsProvider, SiteCode);
            var nalPath = DistributionPointNalPath(session, DistributionPointName);
            var dpSite = Single(session, $"select SiteCode from SMS_DistributionPointInfo where NALPath = '{Wql(nalPath)}'", $"Distribution point {DistributionPointName}");
            session.CreateInstance("SMS_DistributionPoint", new Dictionary<string, object>
            {
                { "PackageID", PackageID },
                { "ServerNALPath", nalPath },
                { "SiteCode", dpSite["SiteCode"]?.Value as string ?? SiteCode }
            });
        }

        public void AddContentToDpGroup(string smsProvider, string SiteCode, IEnumerable<string> packageIds, string DistributionGroupName)
        {
            var session = GetSession(smsProvider, SiteCode);
            Invoke(session, DistributionPointGroup(session, DistributionGroupName), "AddPackages", ("PackageIDs", packageIds.ToArray()));
        }

        public void RedistributeContentOnDp(string smsProvider, string SiteCode, string PackageID, string DistributionPointName)
        {
            var session = GetSession(smsProvider, SiteCode);
            var instance = PackageOnDistributionPoint(session, PackageID, DistributionPointName);
            instance["RefreshNow"].Value = true;
            session.ModifyInstance(instance);
        }

        public void RedistributeContentToDpGroup(string smsProvider, string SiteCode, string PackageID, string DistributionGroupName)
        {
            var session = GetSession(smsProvider, SiteCode);
            Invoke(session, DistributionPointGroup(session, DistributionGroupName), "ReDistributePackage", ("PackageID", PackageID));
        }

        public void ValidateContentOnDp(string smsProvider, string SiteCode, string PackageID, string DistributionPointName)
        {
            var session = GetSession(smsProvider, SiteCode);
            InvokeStatic(session, "SMS_DistributionPoint", "VerifyPackage", ("PackageID", PackageID), ("NALPath", DistributionPointNalPath(session, DistributionPointName)));
        }

        public void ValidateContentOnDpGroup(string smsProvider, string SiteCode, string PackageID, string DistributionGroupName)
        {
            var session = GetSession(smsProvider, SiteCode);
            var group = DistributionPointGroup(session, DistributionGroupName);
            foreach (var member in session.QueryInstances($"select DPNALPath from SMS_DPGroupMembers where GroupID = '{Wql(group["GroupID"]?.Value as string)}'"))
            {
                InvokeStatic(session, "SMS_DistributionPoint", "VerifyPackage", ("PackageID", PackageID), ("NALPath", member["DPNALPath"]?.Value as string));
            }
        }

        public void RemoveContentFromDp(string smsProvider, string SiteCode, string PackageID, string DistributionPointName)
        {
            var session = GetSession(smsProvider, SiteCode);
            session.DeleteInstance(PackageOnDistributionPoint(session, PackageID, DistributionPointName));
        }

        public void RemoveContentFromDpGroup(string smsProvider, string SiteCode, string PackageID, string DistributionGroupName)
        {
            var session = GetSession(smsProvider, SiteCode);
            Invoke(session, DistributionPointGroup(session, DistributionGroupName), "RemovePackages", ("PackageIDs", new[] { PackageID }));
        }

        /// <summary>
        /// The SMS Provider class that holds a content item of a type.
        /// </summary>
        private static string PackageClass(ContentType type)
        {
            switch (type)
            {
                case ContentType.Driver: return "SMS_DriverPackage";
                case ContentType.TaskSequence: return "SMS_TaskSequencePackage";
                case ContentType.SoftwareUpdate: return "SMS_SoftwareUpdatesPackage";
                case ContentType.Image: return "SMS_ImagePackage";
                case ContentType.BootImage: return "SMS_BootImagePackage";
                case ContentType.OperatingSystemInstall: return "SMS_OperatingSystemInstallPackage";
                case ContentType.VHD: return "SMS_VhdPackage";
                case ContentType.Application: return "SMS_ContentPackage";
                default: return "SMS_Package";
            }
        }

        public async Task<IEnumerable<ProgressResult>> UpdatePackageContent(string smsProvider, string SiteCode, string ContentID, ContentType PackageType, IGenericCallback<ProgressResult> callback)
        {
            var session = GetSession(smsProvider, SiteCode);
            var className = PackageClass(PackageType);
            await StreamResults(new List<Func<ProgressResult>>
            {
                () =>
                {
                    var package = Single(session, $"select * from {className} where PackageID = '{Wql(ContentID)}'", $"Content {ContentID}");
                    Invoke(session, package, "RefreshPkgSource");
                    return new ProgressResult { Value = 1, Maximum = 1, HeaderText = ContentID, ProgressText = "Content update started" };
                }
            }, callback);
            return new List<ProgressResult>();
        }

        #endregion
    }
}
