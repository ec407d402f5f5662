using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin
    {
        #region Queries

        public IEnumerable<SMS_Query> GetQueries(string smsProvider, string SiteCode, string QueryName = "")
        {
            var wql = "select * from SMS_Query where TargetClassName <> 'SMS_StatusMessage'";
            if (!string.IsNullOrEmpty(QueryName))
            {
                wql += $" and Name = '{Wql(QueryName)}'";
            }

            return GetSession(smsProvider, SiteCode).QueryInstances(wql).Select(q => q.To_SMS_Query()).ToList();
        }

        private List<SMSQueryResult> QueryRows(IObvilixCimSession session, string wql)
        {
            return session.QueryInstances(wql).Select(row =>
            {
                var dictionary = ManagementObjectToSimpleDataResultConverter.CreateDictionaryResult(row, _logger);
                return new SMSQueryResult { Result = dictionary.Result, ObjectResult = dictionary.ObjectResult };
            }).ToList();
        }

        public async Task<IEnumerable<SMSQueryResult>> RunQuery(string smsProvider, string SiteCode, string QueryID)
        {
            var session = GetSession(smsProvider, SiteCode);
            var query = Single(session, $"select * from SMS_Query where QueryID = '{Wql(QueryID)}'", $"Query {QueryID}");
            return await Task.Run(() => QueryRows(session, query["Expression"]?.Value as string));
        }

        public IEnumerable<SMSQueryResult> RunCMWqlQuery(string smsProvider, string siteCode, string queryText)
        {
            return QueryRows(GetSession(smsProvider, siteCode), queryText);
        }

        public void SaveQuery(string smsProvider, string siteCode, string queryID, string expression, string newName = "", string targetClassName = "", string limitToCollectionID = "", string comments = "")
        {
            var session = GetSession(smsProvider, siteCode);
            var query = Single(session, $"select * from SMS_Query where QueryID = '{Wql(queryID)}'", $"Query {queryID}");
            query["Expression"].Value = expression;
            if (!string.IsNullOrEmpty(newName))
            {
                query["Name"].Value = newName;
            }

            if (!string.IsNullOrEmpty(targetClassName))
            {
                query["TargetClassName"].Value = targetClassName;
            }

            if (!string.IsNullOrEmpty(limitToCollectionID))
            {
                query["LimitToCollectionID"].Value = limitToCollectionID;
            }

            if (!string.IsNullOrEmpty(comments))
            {
                query["Comments"].Value = comments;
            }

            session.ModifyInstance(query);
        }

        public SMS_Query CreateQuery(string smsProvider, string siteCode, string newName, string expression, string targetClassName = "", string limitToCollectionID = "", string comments = "")
        {
            var values = new Dictionary<string, object>
            {
                { "Name", newName },
                { "Expression", expression },
                { "TargetClassName", string.IsNullOrEmpty(targetClassName) ? "SMS_R_System" : targetClassName },
                { "Comments", comments ?? "" }
            };
            if (!string.IsNullOrEmpty(limitToCollectionID))
            {
                values["LimitToCollectionID"] = limitToCollectionID;
            }

            return GetSession(smsProvider, siteCode).CreateInstance("SMS_Query", values).To_SMS_Query();
        }

        /// <summary>
        /// Fills the ##PRM:Name## prompts of a status message query with the given values.
        /// </summary>
        public static string FillPrompts(string queryText, Dictionary<string, string> parameters)
        {
            foreach (var parameter in parameters ?? new Dictionary<string, string>())
            {
                queryText = queryText.Replace($"##PRM:{parameter.Key}##", parameter.Value?.Replace("'", "\\'"));
            }

            return queryText;
        }

        public IEnumerable<StatusMessageQueryResult> RunStatusMessageQuery(string smsProvider, string SiteCode, string QueryText, Dictionary<string, string> Parameters)
        {
            var session = GetSession(smsProvider, SiteCode);
            var result = new List<StatusMessageQueryResult>();
            foreach (var row in session.QueryInstances(FillPrompts(QueryText, Parameters)))
            {
                var message = row.MapTo<StatusMessageQueryResult>();
                message.DateTime = row.Get("Time") is string time ? CimInstanceMapper.ParseDate(time) : row.Get("Time") as DateTime?;
                message.System = row.Get("MachineName") as string;
                message.Component = row.Get("Component") as string;
                message.ModuleName = row.Get("ModuleName") as string;
                message.Type = Convert.ToString(row.Get("MessageType"), CultureInfo.InvariantCulture);
                var recordId = row.Get("RecordID");
                message.Messages = recordId == null
                    ? new List<string>()
                    : session.QueryInstances($"select InsStrIndex, InsStrValue from SMS_StatMsgInsStrings where RecordID = {recordId}")
                        .OrderBy(s => Convert.ToInt32(s["InsStrIndex"]?.Value)).Select(s => s["InsStrValue"]?.Value as string).ToList();
                result.Add(message);
            }

            return result;
        }

        #endregion

        #region Security scopes, applications, site

        public IEnumerable<SMS_SecuredCategoryMembership> GetScopeMemberships(string smsProvider, string SiteCode, ObjectTypeID? ObjectTypeID = null)
        {
            var wql = "select * from SMS_SecuredCategoryMembership";
            if (ObjectTypeID.HasValue)
            {
                wql += $" where ObjectTypeID = {Convert.ToUInt32(ObjectTypeID.Value)}";
            }

            return Query<SMS_SecuredCategoryMembership>(smsProvider, SiteCode, wql);
        }

        public void AddItemToScope(string smsProvider, string siteCode, string categoryId, string objectKey, ObjectTypeID objectTypeId)
        {
            InvokeStatic(GetSession(smsProvider, siteCode), "SMS_SecuredCategoryMembership", "AddMemberships",
                ("CategoryIDs", new[] { categoryId }), ("ObjectKeys", new[] { objectKey }), ("ObjectTypeIDs", new[] { Convert.ToUInt32(objectTypeId) }));
        }

        public void RemoveItemFromScope(string smsProvider, string SiteCode, string CategoryID, string ObjectKey, ObjectTypeID ObjectTypeID)
        {
            InvokeStatic(GetSession(smsProvider, SiteCode), "SMS_SecuredCategoryMembership", "RemoveMemberships",
                ("CategoryIDs", new[] { CategoryID }), ("ObjectKeys", new[] { ObjectKey }), ("ObjectTypeIDs", new[] { Convert.ToUInt32(ObjectTypeID) }));
        }

        public SMS_CategoryInstance GetCategoryInstanceById(string smsProvider, string siteCode, string categoryId)
        {
            var wql = uint.TryParse(categoryId, out var id)
                ? $"select * from SMS_CategoryInstance where CategoryInstanceID = {id}"
                : $"select * from SMS_CategoryInstance where CategoryInstance_UniqueID = '{Wql(categoryId)}'";
            return Query<SMS_CategoryInstance>(smsProvider, siteCode, wql).FirstOrDefault();
        }

        public IEnumerable<SMS_Application> GetApplicationRevisions(string smsProvider, string siteCode, string modelId)
        {
            return GetSession(smsProvider, siteCode).QueryInstances($"select * from SMS_Application where ModelID = {uint.Parse(modelId)}")
                .Select(a => a.To_SMS_Application()).ToList();
        }

        public SMS_Application GetApplicationByModelId(string smsProvider, string siteCode, string modelId)
        {
            return GetSession(smsProvider, siteCode).QueryInstances($"select * from SMS_Application where ModelID = {uint.Parse(modelId)} and IsLatest = 1")
                .Select(a => a.To_SMS_Application()).FirstOrDefault();
        }

        public IEnumerable<SMS_DeploymentType> GetDeploymentTypesForApplication(string smsProvider, string siteCode, string appModelName)
        {
            return Query<SMS_DeploymentType>(smsProvider, siteCode, $"select * from SMS_DeploymentType where AppModelName = '{Wql(appModelName)}' and IsLatest = 1");
        }

        public void ApproveOrDenyRequest(string smsProvider, string SiteCode, string ApprovalRequestGuid, string ApprovalRequestAdminComment, bool ApprovalStatus)
        {
            var session = GetSession(smsProvider, SiteCode);
            var request = Single(session, $"select * from SMS_UserApplicationRequest where RequestGuid = '{Wql(ApprovalRequestGuid)}'", $"Request {ApprovalRequestGuid}");
            Invoke(session, request, ApprovalStatus ? "Approve" : "Deny", ("Comments", ApprovalRequestAdminComment ?? ""));
        }

        public IEnumerable<SMS_SiteSystemSummarizer> GetSiteStatus(string smsProvider, string SiteCode, SiteSystemRole siteSystemRole = SiteSystemRole.AllRoles)
        {
            var all = Query<SMS_SiteSystemSummarizer>(smsProvider, SiteCode, "select * from SMS_SiteSystemSummarizer");
            return siteSystemRole == SiteSystemRole.AllRoles ? all : all.Where(s => s.Role == siteSystemRole).ToList();
        }

        public IEnumerable<DiscoveryMethod> GetDiscoveryMethods(string smsProvider, string SiteCode)
        {
            return GetSession(smsProvider, SiteCode).QueryInstances("select * from SMS_SCI_Component where ItemName like '%DISCOVER%'").Select(component =>
            {
                var props = Embedded(component, "Props").ToList();
                var itemName = component["ItemName"]?.Value as string ?? "";
                var enabled = props.FirstOrDefault(p => (p["PropertyName"]?.Value as string) == "Enable Incremental Sync" || (p["PropertyName"]?.Value as string) == "SETTINGS");
                return new DiscoveryMethod
                {
                    ComponentName = component["ComponentName"]?.Value as string ?? itemName.Split('|').FirstOrDefault(),
                    Name = itemName.Split('|').FirstOrDefault(),
                    SiteCode = component["SiteCode"]?.Value as string,
                    Enabled = string.Equals(enabled?["Value1"]?.Value as string, "ACTIVE", StringComparison.OrdinalIgnoreCase) || Convert.ToUInt32(enabled?["Value"]?.Value ?? 0u) == 1,
                    Schedule = props.FirstOrDefault(p => (p["PropertyName"]?.Value as string) == "Startup Schedule")?["Value1"]?.Value as string
                };
            }).ToList();
        }

        public void StartCMSiteBackup(string smsProvider)
        {
            var session = _sessionProvider.GetSession(smsProvider);
            Invoke(session, Single(session, "select * from Win32_Service where Name = 'SMS_SITE_BACKUP'", "Service SMS_SITE_BACKUP"), "StartService");
        }

        public async Task<IEnumerable<UserApplicationDeployment>> GetApplicationsDeployedToUsers(string smsProvider, string siteCode, IEnumerable<UserDeviceRelationship> users)
        {
            return await Task.Run(() =>
            {
                var session = GetSession(smsProvider, siteCode);
                var result = new List<UserApplicationDeployment>();
                foreach (var user in users ?? Enumerable.Empty<UserDeviceRelationship>())
                {
                    var sids = new List<string> { user.UserSid };
                    sids.AddRange(user.GroupSids ?? new List<string>());
                    var resourceIds = session.QueryInstances($"select ResourceID from SMS_R_User where SID in ({WqlList(sids)})")
                        .Concat(session.QueryInstances($"select ResourceID from SMS_R_UserGroup where SID in ({WqlList(sids)})"))
                        .Select(r => Convert.ToUInt32(r["ResourceID"]?.Value)).Distinct().ToList();
                    if (resourceIds.Count == 0)
                    {
                        continue;
                    }

                    var collections = session.QueryInstances($"select CollectionID from SMS_FullCollectionMembership where ResourceID in ({string.Join(",", resourceIds)})")
                        .Select(c => c["CollectionID"]?.Value as string).Distinct().ToList();
                    if (collections.Count == 0)
                    {
                        continue;
                    }

                    foreach (var assignment in session.QueryInstances($"select * from SMS_ApplicationAssignment where TargetCollectionID in ({WqlList(collections)})"))
                    {
                        var modelName = assignment["AssignedCI_UniqueID"]?.Value as string;
                        var application = session.QueryInstances($"select * from SMS_Application where CI_UniqueID = '{Wql(modelName)}'").FirstOrDefault()
                            ?? session.QueryInstances($"select * from SMS_Application where LocalizedDisplayName = '{Wql(assignment["ApplicationName"]?.Value as string)}' and IsLatest = 1").FirstOrDefault();
                        result.Add(new UserApplicationDeployment
                        {
                            Name = application?["LocalizedDisplayName"]?.Value as string ?? assignment["ApplicationName"]?.Value as string,
                            ListDisplayName = application?["LocalizedDisplayName"]?.Value as string,
                            ApplicationId = application?["ModelName"]?.Value as string,
                            Publisher = application?["Manufacturer"]?.Value as string,
                            Description = application?["LocalizedDescription"]?.Value as string,
                            AppVersion = application?["SoftwareVersion"]?.Value as string,
                            IsAppModelApplication = true,
                            DeviceResourceID = user.DeviceResourceId,
                            AvailableDate = assignment["StartTime"]?.Value is DateTime start ? start : (assignment["StartTime"]?.Value is string text ? CimInstanceMapper.ParseDate(text) : default)
                        });
                    }
                }

                return result;
            });
        }

        #endregion
    }
}
