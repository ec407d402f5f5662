/*
 * Triggers a schedule on a remote computer's agent through CIM sessions. When a full update is
 * requested for one of the listed schedule IDs, it first deletes the matching
 * InventoryActionStatus instances in root\ccm\invagt. It then invokes SMS_Client.TriggerSchedule
 * in root\ccm with the ID, and a nonzero return value becomes an exception.
 */
using System;
using System.Collections.Generic;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.Core.Plugins.ConfigMgrClient
{
    public class ConfigMgrClientPlugin : IConfigMgrClientPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// Gives one CIM session per computer and namespace; each call opens two.
        /// </summary>
        private readonly IObvilixCimSessionProvider _sessionProvider;

        public ConfigMgrClientPlugin(IObvilixCimSessionProvider sessionProvider)
        {
            _sessionProvider = sessionProvider;
        }

        public void RunClientActionCore(string computerName, string guid, bool fullUpdate = false)
        {
            RunClientActionInternal(computerName, guid, fullUpdate);
        }

        private void RunClientActionInternal(string computerName, string guid, bool fullUpdate = false)
        {
            // Only these schedule IDs get their stored status cleared; for any other ID,
            // fullUpdate has no effect.
            var supportedActionsForFullUpdate = new List<string>
            {
                "{00000000-0000-0000-0000-000000000001}",
                "{00000000-0000-0000-0000-000000000002}",
                "{00000000-0000-0000-0000-000000000003}",
                "{00000000-0000-0000-0000-000000000010}"
            };

            var sessionInvAgt = _sessionProvider.GetSession(computerName, @"root\ccm\invagt");

            // The status is deleted before the trigger, so the action then runs with no previous
            // status.
            if (fullUpdate && supportedActionsForFullUpdate.Contains(guid))
            {
                var actionStatusSearch = sessionInvAgt.QueryInstances("Select * from InventoryActionStatus " +
                                                                      $"where InventoryActionID = '{guid}'");
                foreach (var actionStatus in actionStatusSearch)
                {
                    sessionInvAgt.DeleteInstance(actionStatus);
                }
            }

            var session = _sessionProvider.GetSession(computerName, @"root\ccm");

            var methodParams = new ObvilixCimMethodParametersCollection
            {
                new ObvilixCimMethodParameter
                {
                    Name = "sScheduleID",
                    Value = guid
                }
            };

            // The return value is converted to int: 0 returns normally, and any other value, such
            // as 5, throws with that code in the message.
            var res = Convert.ToInt32(session
                .InvokeMethod("SMS_Client", "TriggerSchedule", methodParams).ReturnValue.Value);

            if (res == 0) return;

            throw new Exception($"Running client action {guid} failed with exit code {res}");
        }
    }
}
