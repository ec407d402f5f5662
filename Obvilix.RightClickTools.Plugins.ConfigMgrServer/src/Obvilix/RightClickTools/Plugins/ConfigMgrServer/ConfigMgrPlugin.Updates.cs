using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin
    {
        #region Software updates

        // SMS_UpdateComplianceStatus.Status: 1 not required, 2 required (missing), 3 installed
        private const uint UpdateRequired = 2;
        private const uint UpdateInstalled = 3;

        private static CiResourceRelationship ToRelationship(IObvilixCimInstance status)
        {
            var relationship = status.MapTo<CiResourceRelationship>();
            relationship.ResourceID = status["MachineID"]?.Value as uint? ?? relationship.ResourceID;
            return relationship;
        }

        private Task<IEnumerable<CiResourceRelationship>> ComplianceStatuses(string smsProvider, string siteCode, uint status)
        {
            return Task.Run(() => (IEnumerable<CiResourceRelationship>)GetSession(smsProvider, siteCode)
                .QueryInstances($"select * from SMS_UpdateComplianceStatus where Status = {status}").Select(ToRelationship).ToList());
        }

        public Task<IEnumerable<CiResourceRelationship>> GetRequiredSoftwareUpdates(string smsProvider, string SiteCode)
        {
            return ComplianceStatuses(smsProvider, SiteCode, UpdateRequired);
        }

        public Task<IEnumerable<CiResourceRelationship>> GetInstalledSoftwareUpdates(string smsProvider, string SiteCode)
        {
            return ComplianceStatuses(smsProvider, SiteCode, UpdateInstalled);
        }

        private async Task<IEnumerable<CiResourceRelationship>> StreamStatuses(string smsProvider, string siteCode, string where, IGenericCallback<CiResourceRelationship> callback)
        {
            var rows = GetSession(smsProvider, siteCode).QueryInstances($"select * from SMS_UpdateComplianceStatus where {where}");
            await StreamResults(rows.Select<IObvilixCimInstance, Func<CiResourceRelationship>>(r => () => ToRelationship(r)).ToList(), callback);
            return new List<CiResourceRelationship>();
        }

        public Task<IEnumerable<CiResourceRelationship>> GetNonCompliantStatuses(string smsProvider, string SiteCode, IGenericCallback<CiResourceRelationship> callback)
        {
            return StreamStatuses(smsProvider, SiteCode, $"Status = {UpdateRequired}", callback);
        }

        public Task<IEnumerable<CiResourceRelationship>> GetCompliantStatuses(string smsProvider, string SiteCode, IGenericCallback<CiResourceRelationship> callback)
        {
            return StreamStatuses(smsProvider, SiteCode, $"Status = {UpdateInstalled} or Status = 1", callback);
        }

        public IEnumerable<SMS_SoftwareUpdate> GetSoftwareUpdatesInGroup(string smsProvider, string SiteCode, string SoftwareUpdateGroupId)
        {
            var session = GetSession(smsProvider, SiteCode);
            var ids = session.QueryInstances($"select ToCIID from SMS_CIRelation where FromCIID = {uint.Parse(SoftwareUpdateGroupId, CultureInfo.InvariantCulture)} and RelationType = 1")
                .Select(r => Convert.ToString(r["ToCIID"]?.Value, CultureInfo.InvariantCulture)).ToList();
            if (ids.Count == 0)
            {
                return new List<SMS_SoftwareUpdate>();
            }

            return session.QueryInstances($"select * from SMS_SoftwareUpdate where CI_ID in ({string.Join(",", ids)})").Select(u => u.To_SMS_SoftwareUpdate()).ToList();
        }

        public async Task<IEnumerable<SoftwareUpdateWithDeviceData>> GetSoftwareUpdatesByResourceIds(string smsProvider, string SiteCode, List<uint> resourceIds, IGenericCallback<SoftwareUpdateWithDeviceData> callback)
        {
            var session = GetSession(smsProvider, SiteCode);
            var items = new List<Func<SoftwareUpdateWithDeviceData>>();
            if (resourceIds != null && resourceIds.Count > 0)
            {
                var statuses = session.QueryInstances($"select CI_ID, MachineID, Status from SMS_UpdateComplianceStatus where (Status = {UpdateRequired} or Status = {UpdateInstalled}) and MachineID in ({string.Join(",", resourceIds)})")
                    .GroupBy(s => Convert.ToUInt32(s["CI_ID"]?.Value)).ToList();
                foreach (var update in statuses)
                {
                    items.Add(() => new SoftwareUpdateWithDeviceData
                    {
                        Update = Single(session, $"select * from SMS_SoftwareUpdate where CI_ID = {update.Key}", $"Software update {update.Key}").To_SMS_SoftwareUpdate(),
                        DeviceResourceIdsWithUpdateInstalled = update.Where(s => Convert.ToUInt32(s["Status"]?.Value) == UpdateInstalled).Select(s => Convert.ToUInt32(s["MachineID"]?.Value)).ToList(),
                        DeviceResourceIdsMissingUpdate = update.Where(s => Convert.ToUInt32(s["Status"]?.Value) == UpdateRequired).Select(s => Convert.ToUInt32(s["MachineID"]?.Value)).ToList()
                    });
                }
            }

            await StreamResults(items, callback);
            return new List<SoftwareUpdateWithDeviceData>();
        }

        public Task<IEnumerable<SoftwareUpdateWithDeviceData>> GetSoftwareUpdatesByCollections(string smsProvider, string SiteCode, List<string> collectionIds, IGenericCallback<SoftwareUpdateWithDeviceData> callback)
        {
            var session = GetSession(smsProvider, SiteCode);
            var members = (collectionIds ?? new List<string>())
                .SelectMany(id => session.QueryInstances($"select ResourceID from SMS_FullCollectionMembership where CollectionID = '{Wql(id)}'"))
                .Select(m => Convert.ToUInt32(m["ResourceID"]?.Value)).Distinct().ToList();
            return GetSoftwareUpdatesByResourceIds(smsProvider, SiteCode, members, callback);
        }

        #endregion
    }
}
