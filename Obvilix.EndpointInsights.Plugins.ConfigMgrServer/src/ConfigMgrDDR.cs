/*
 * Writes a ConfigMgr discovery data record holding one device's warranty details into the site
 * server's DDM inbox. CreateWarrantyDDR first calls GetDDMBox, which queries the site's SMS
 * Provider over CIM for the active site server and builds the inbox path. GetDDMBox returns the
 * sentinel "NF" when no server is found or the query fails. Otherwise a DiscoveryDataRecordFile is
 * filled from the output model and serialized into that folder, with one delayed retry.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.ConfigurationManagement.Messaging.Framework;
using Microsoft.ConfigurationManagement.Messaging.Messages.Server;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using static Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions.Warranty;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer
{
    public static class ConfigMgrDDR
    {
        private const DdmDiscoveryFlags ADDPROP_NONE = DdmDiscoveryFlags.None;
        private const DdmDiscoveryFlags ADDPROP_KEY = DdmDiscoveryFlags.Key;

        private const DdmDiscoveryFlags ADDPROP_Name = DdmDiscoveryFlags.PropertyProtected; 


        /// <summary>
        /// Returns false only when no DDM box is found; once the record is being built, any failure
        /// is logged and rethrown as a new Exception carrying the original message.
        /// </summary>
        public static async Task<bool> CreateWarrantyDDR(WIREOutputModel oOutput, string siteCode, IObvilixCimSessionProvider sessionProvider, string smsProvider, ILogger _logger)
        {
            string sFile = GetDDMBox(siteCode, sessionProvider, smsProvider, _logger);
            _logger.LogDebug("DDM Box: " + sFile);
            string sArch = "Obvilix EI Warranty";
            string sRandomName = "";

            // "NF" covers both an empty query result and a query error in GetDDMBox.
            if (sFile == "NF")
            {
                return false;
            }

            DiscoveryDataRecordFile oDDR = new DiscoveryDataRecordFile(sArch);
            _logger.LogDebug("Creating DDR for: " + oOutput.ResourceID);
            try
            {
                oDDR.SiteCode = siteCode;
                oDDR.Architecture = sArch;

                // ResourceID is the only property flagged Key, combined with PropertyProtected;
                // every other property is added with no flags.
                oDDR.AddStringProperty("ResourceID", DdmDiscoveryFlags.PropertyProtected | DdmDiscoveryFlags.Key, 400, oOutput.ResourceID);
                oDDR.AddStringProperty("Manufacturer", ADDPROP_NONE, 100, oOutput.Manufacturer);
                oDDR.AddStringProperty("Model", ADDPROP_NONE, 100, oOutput.Model);
                oDDR.AddStringProperty("Description", ADDPROP_NONE, 200, oOutput.Description);
                oDDR.AddStringProperty("VPC", ADDPROP_NONE, 10, oOutput.VPC);
                oDDR.AddStringProperty("DataSourceCheck", ADDPROP_NONE, 10, oOutput.DataSourceCheck.ToString());
                oDDR.AddStringProperty("HWDeliverables", ADDPROP_NONE, 400, oOutput.HWDeliverables);
                oDDR.AddStringProperty("HWEndDate", ADDPROP_NONE, 50, oOutput.HWEndDate);
                oDDR.AddStringProperty("HWService", ADDPROP_NONE, 200, oOutput.HWService);
                oDDR.AddStringProperty("HWServiceLevel", ADDPROP_NONE, 400, oOutput.HWServiceLevel);
                oDDR.AddStringProperty("HWStartDate", ADDPROP_NONE, 50, oOutput.HWStartDate);
                oDDR.AddStringProperty("HWStatus", ADDPROP_NONE, 50, oOutput.HWStatus);
                oDDR.AddStringProperty("Line", ADDPROP_NONE, 100, oOutput.Line);
                oDDR.AddStringProperty("SerialNumber", ADDPROP_NONE, 100, oOutput.SerialNumber);
                oDDR.AddStringProperty("Version", ADDPROP_NONE, 50, Assembly.GetExecutingAssembly().GetName().Version.ToString());

                //Try to write the DDR to the DDM Box, wait 3s and try again if it fails
                try
                {
                    // SerializeToFile writes the record into the DDM box folder and returns the
                    // generated file name, which is used only for logging. The first attempt runs
                    // on the thread pool; if it throws, the code blocks for 3 seconds and tries
                    // once more, and a second failure goes to the outer catch.
                    await Task.Run(() =>
                    {
                        sRandomName = oDDR.SerializeToFile(sFile);
                    });
                }
                catch
                {
                    _logger.LogDebug("...Can't serialize DDR - waiting for 3s");
                    Task.Delay(3000).Wait();
                    sRandomName = oDDR.SerializeToFile(sFile);
                }
                _logger.LogDebug("..." + sRandomName + " DDR Serialized successfully");

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError("...Error in CreateDDR: " + ex.Message);
                throw new Exception("...Error in CreateDDR: " + ex.Message);
            }
        }

        internal static string GetDDMBox(string siteCode, IObvilixCimSessionProvider sessionProvider, string smsProvider, ILogger _log)
        {
            string sRemoteSiteServer = null;
            try
            {
                var targetSession = sessionProvider.GetSession(smsProvider, $@"root\sms\site_{siteCode}");
                // Doubles backslashes and escapes single quotes so the site code stays inside the
                // quoted WQL literal; a null site code becomes an empty string.
                var escapedSiteCode = (siteCode ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                var query = "SELECT NetworkOSPath FROM SMS_SCI_SysResUse Where Rolename = 'SMS Site Server' and SiteCode ='" + escapedSiteCode + "' AND SiteSystemStatus = 1";

                // When several rows come back, each overwrites the previous value, so the last one
                // wins; a missing NetworkOSPath property yields null.
                foreach (var o in targetSession.QueryInstances(query))
                {
                    sRemoteSiteServer = o["NetworkOSPath"]?.Value.ToString();
                    _log.LogDebug("Found active site server for DDM box: " + sRemoteSiteServer);
                }

                if (string.IsNullOrEmpty(sRemoteSiteServer))
                {
                    return "NF";
                }
                // For site code P01 the result is the server path followed by
                // \sms_P01\inboxes\auth\ddm.box.
                return sRemoteSiteServer + "\\sms_" + siteCode + "\\inboxes\\auth\\ddm.box";
            }
            catch (Exception e)
            {
                _log.LogDebug("Error in GetDDMBox: " + e.Message);
                return "NF";
            }
        }
    }
}
