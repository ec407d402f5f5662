/*
 * Shared base for the open-content-source actions. Subclasses turn one selected console row into a
 * path. Execute walks the selected rows, asks GetPath for each location, and opens it either in a
 * configured alternate explorer or through the shell. When a UNC share cannot be listed and
 * Windows Credential Manager has no domain credential for its host, the user is prompted and the
 * action is started again for that row through the plugin executor. The protected lookups query
 * the site's WMI namespace \\server\root\sms\site_<code> for the source path recorded for a
 * package or application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows;
using System.Xml;
using CredentialManagement;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Credentials;
using Obvilix.RightClickTools.ConsoleExtension.Settings;

namespace Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath
{
    /// <summary>
    /// T is the concrete plugin type. It types the logger and is the plugin that GetCredentials
    /// starts again after a credential prompt.
    /// </summary>
    public abstract class OpenContentSourcePathBasePlugin<T> : IPlugin
        where T : IPlugin
    {
        private readonly IPermissionService _permissionService;
        /// <summary>
        /// Used both to end the action through Shutdown and to launch a fresh run of T for a single
        /// row.
        /// </summary>
        private readonly IPluginExecutor _pluginExecutor;
        private readonly ILogger<T> _logger;
        /// <summary>
        /// Supplies the optional alternate explorer path, which is read once per Execute.
        /// </summary>
        private readonly IRightClickToolsSettingProvider _settingProvider;

        public abstract string DisplayName { get; }

        /// <summary>
        /// Returns the folder or file to open for one row, or null or empty when nothing is found.
        /// Execute treats both as not found.
        /// </summary>
        public abstract string GetPath(IDictionary<string, object> item, string siteCode, string siteServer);

        public OpenContentSourcePathBasePlugin(IPermissionService permissionService, IPluginExecutor pluginExecutor, ILogger<T> logger, IRightClickToolsSettingProvider settingProvider)
        {
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
            _logger = logger;
            _settingProvider = settingProvider;
        }

        /// <summary>
        /// The check is delegated to the permission service under the LocalActions category.
        /// </summary>
        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("LocalActions", "OpenContentSource");
        }

        public Task Execute(InputParameters parameters)
        {
            // Selecting several rows requires confirmation. Answering No shuts the executor down
            // before any lookup runs.
            if (parameters.Parameters.Count > 1)
            {
                if (MessageBox.Show($"Are you sure you want to open content source for {parameters.Parameters.Count} objects?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    _pluginExecutor.Shutdown();
                    return Task.CompletedTask;
                }
            }

            // When this is set, each found path goes to that program instead of the shell, which
            // skips the access probe and the credential prompt.
            string explorerPath = _settingProvider.GetAlternateExplorerPath();

            foreach (IDictionary<string, object> parameter in parameters.Parameters)
            {
                string path = GetPath(parameter, parameters.SiteCode, parameters.SiteServer);

                // Each row is handled on its own. A missing path shows a message and a log entry,
                // then the loop moves to the next row.
                if (string.IsNullOrEmpty(path))
                {
                    MessageBox.Show("Could not find source file location for Deployment Type: " + parameter["LocalizedDisplayName"]?.ToString(), "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    _logger.LogError($"OpenContentSourcePath {nameof(Execute)}() - Path for application {parameter["AppModelName"]?.ToString()} deployment type {parameter["LocalizedDisplayName"]?.ToString()} is null or empty");
                    continue;
                }
                else
                {
                    if (!string.IsNullOrEmpty(explorerPath))
                    {
                        _logger.LogDebug($"Execute() - Starting process '{explorerPath}' '{path}'");
                        // The path is quoted so that spaces in folder names stay inside one
                        // argument.
                        Process.Start(explorerPath, $"\"{path}\"");
                        continue;
                    }
                    try
                    {
                        // Listing the folder is only a probe, and its result is discarded. Any
                        // exception here, such as access denied or a missing folder, sends the row
                        // into the credential handling below.
                        Directory.GetFiles(path);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Execute()");

                        // check to see if the path is a UNC
                        string computerName = "";
                        if (path.StartsWith(@"\\"))
                        {
                            // For \\srv01\share\dir, Substring(2) gives srv01\share\dir, and the
                            // first segment, srv01, becomes the credential target.
                            computerName = path.Substring(2).Split('\\')[0];
                        }

                        // Drive-letter paths have no host part to authenticate against, so after a
                        // failed probe the row is skipped.
                        if (string.IsNullOrEmpty(computerName))
                        {
                            _logger.LogWarning($"Execute() - Could not parse computer name from path {path}; skipping");
                            continue;
                        }

                        // assume a windows credential is needed. Let's prompt for it
                        if (GetCredentials(parameter, computerName, parameters.SiteCode, parameters.SiteServer))
                        {
                            // True means the user cancelled or a new run for this row was started,
                            // so this run must not open it as well. False means a stored
                            // credential already exists, so the path is opened below.
                            continue;
                        }
                    }

                    _logger.LogDebug($"Execute() - Opening path {path}");

                    try
                    {
                        // Starting a folder path hands it to its shell handler.
                        Process.Start(path.ToString());
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Execute()");
                        // If the shell start throws, explorer.exe is launched with the runas verb,
                        // which asks for elevation.
                        Process.Start(new ProcessStartInfo("explorer.exe", path) { Verb = "runas" });
                    }
                }
            }

            // shutdown because we are done
            _pluginExecutor.Shutdown();
            // Reached after the loop ends, so the executor is shut down once all rows have been
            // handled.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns false only when Credential Manager already holds a domain-password credential
        /// for the host, which lets Execute go on and open the path. Otherwise it prompts the user
        /// and returns true whether or not a credential was entered.
        /// </summary>
        private bool GetCredentials(IDictionary<string, object> parameter, string computerName, string siteCode, string siteServer)
        {
            if (new Credential()
            {
                Target = computerName,
                Type = CredentialType.DomainPassword,
            }.Exists())
            {
                return false;
            }

            // The host name is the prompt's target and the save checkbox defaults to on, so a
            // saved credential should satisfy the Exists check on the next run.
            var credential = CredentialPrompt.Show("Please enter your username and password", $"Connecting to {computerName}. Note that it may take a minute before explorer.exe is aware of these credentials.  If you see an Access Denied message, try running the action again.", computerName, false, defaultSaveCheckboxValue: true);

            if (credential is null)
            {
                return true;
            }

            // Starts a new run of T with only this row and the original site. Once the credential
            // is in place, the whole probe-and-open sequence repeats for that row.
            var p = new InputParameters { SiteCode = siteCode, SiteServer = siteServer };
            p.Parameters.Add(parameter);

            _pluginExecutor.Start<T>(p);

            return true;
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted WQL literal. Each backslash is doubled and each
        /// ' becomes \', so a'b\c becomes a\'b\\c. Null stays null.
        /// </summary>
        private static string EscapeWql(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape character, so the quote style is chosen from
        /// the content. Null gives '', text without ' is single-quoted, and text with ' but no " is
        /// double-quoted. Text with both is split and joined with concat, so O'Brien"x becomes
        /// concat('O',"'",'Brien"x').
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
            {
                return "''";
            }
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Looks up the latest revision of the application whose model name matches. It returns the
        /// first content Location under the deployment type whose Title equals the given name, or
        /// "" when no application matches.
        /// </summary>
        protected string GetApplicationContentPath(string applicationModelName, string applicationDeploymentType, string server, string siteCode)
        {
            string result = "";

            // '/' becomes '_', which is a single-character wildcard in WQL LIKE, so the stored
            // name with '/' still matches.
            string modelName = applicationModelName.Replace('/', '_');

            //Get App SDM Package XML Information
            string applicationQuery = $"Select * from SMS_Application where IsLatest='True' and ModelName like '{EscapeWql(modelName)}'";
            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode);

            ObjectQuery query = new ObjectQuery(applicationQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            using (ManagementObjectCollection results = searcher.Get())
            foreach (ManagementObject queryObj in results)
            {
                // Fetches the full instance from WMI before its SDMPackageXML property is read.
                queryObj.Get();
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(queryObj["SDMPackageXML"] as string);
                XmlElement xRoot = xDoc.DocumentElement;
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(xDoc.NameTable);
                // XPath 1.0 cannot match unprefixed names in a default namespace. The root
                // element's namespace is therefore bound to the ns prefix that every step below
                // uses.
                nsMgr.AddNamespace("ns", xDoc.DocumentElement.NamespaceURI);

                XmlNode applicationDeploymentTypeNode = xRoot.SelectSingleNode($"/ns:AppMgmtDigest/ns:DeploymentType[ns:Title={ToXPathLiteral(applicationDeploymentType)}]", nsMgr);
                try
                {
                    // Only the first application returned is examined. It yields either this
                    // node's text or, when the deployment type or its Location is missing and the
                    // null access throws, "", without trying further rows.
                    return applicationDeploymentTypeNode.SelectSingleNode("ns:Installer/ns:Contents/ns:Content/ns:Location", nsMgr).InnerText;
                }
                catch (Exception)
                {
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// If several packages match, the last row read wins. No match leaves "", and a null
        /// PkgSourcePath gives null.
        /// </summary>
        protected string GetPackageContentPath(string packageId, string server, string siteCode)
        {
            string result = "";

            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode);
            //Get Package Source Path
            ObjectQuery packageQuery = new ObjectQuery($"Select PkgSourcePath from SMS_Package where PackageID like '{EscapeWql(packageId)}'");
            using (ManagementObjectSearcher packageSearcher = new ManagementObjectSearcher(scope, packageQuery))
            using (ManagementObjectCollection results = packageSearcher.Get())
            foreach (var item in results)
            {
                result = item["PkgSourcePath"] as string;
            }

            return result;
        }

        /// <summary>
        /// Same pattern as GetPackageContentPath, but queries SMS_SoftwareUpdatesPackage.
        /// </summary>
        protected string GetSoftwareUpdatePackageContentPath(string packageId, string server, string siteCode)
        {
            string result = "";

            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode);
            //Get Package Source Path
            ObjectQuery packageQuery = new ObjectQuery($"Select PkgSourcePath from SMS_SoftwareUpdatesPackage where PackageID like '{EscapeWql(packageId)}'");
            using (ManagementObjectSearcher packageSearcher = new ManagementObjectSearcher(scope, packageQuery))
            using (ManagementObjectCollection results = packageSearcher.Get())
            foreach (var item in results)
            {
                result = item["PkgSourcePath"] as string;
            }

            return result;
        }

        /// <summary>
        /// Same pattern as GetPackageContentPath, but queries SMS_DriverPackage.
        /// </summary>
        protected string GetDriverPackageContentPath(string packageId, string server, string siteCode)
        {
            string result = "";

            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode);
            //Get Package Source Path
            ObjectQuery packageQuery = new ObjectQuery($"Select PkgSourcePath from SMS_DriverPackage where PackageID like '{EscapeWql(packageId)}'");
            using (ManagementObjectSearcher packageSearcher = new ManagementObjectSearcher(scope, packageQuery))
            using (ManagementObjectCollection results = packageSearcher.Get())
            foreach (var item in results)
            {
                result = item["PkgSourcePath"] as string;
            }

            return result;
        }

        /// <summary>
        /// Same query pattern against SMS_ImagePackage, except that the stored path is reduced to
        /// its directory. For example, \\srv\os\win.wim becomes \\srv\os.
        /// </summary>
        protected string GetOSImagePackageContentPath(string packageId, string server, string siteCode)
        {
            string result = "";

            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode);
            //Get Package Source Path
            ObjectQuery packageQuery = new ObjectQuery($"Select PkgSourcePath from SMS_ImagePackage where PackageID like '{EscapeWql(packageId)}'");
            using (ManagementObjectSearcher packageSearcher = new ManagementObjectSearcher(scope, packageQuery))
            using (ManagementObjectCollection results = packageSearcher.Get())
            foreach (var item in results)
            {
                result = item["PkgSourcePath"] as string;
            }

            // If GetDirectoryName throws, the error is logged and the unreduced value is returned.
            try
            {
                result = Path.GetDirectoryName(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "GetOSImagePackageContentPath()");
            }

            return result;
        }

        /// <summary>
        /// Same pattern against SMS_OperatingSystemInstallPackage. The path is returned as stored,
        /// and the full query is logged at debug level.
        /// </summary>
        protected string GetOSInstallerPackageContentPath(string packageId, string server, string siteCode)
        {
            string result = "";

            string query = "Select PkgSourcePath from SMS_OperatingSystemInstallPackage where PackageID like '" + EscapeWql(packageId) + "'";
            _logger.LogDebug($"GetOSInstallerPackageContentPath() - Query = {query}");

            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode);
            //Get Package Source Path
            ObjectQuery packageQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher packageSearcher = new ManagementObjectSearcher(scope, packageQuery))
            using (ManagementObjectCollection results = packageSearcher.Get())
            foreach (var item in results)
            {
                result = item["PkgSourcePath"] as string;
            }

            return result;
        }

        /// <summary>
        /// Reads ImagePath rather than PkgSourcePath from SMS_BootImagePackage. As with OS images,
        /// it returns the folder that contains that path.
        /// </summary>
        protected string GetBootImagePackageContentPath(string packageId, string server, string siteCode)
        {
            string result = "";

            //Get Package Source Path
            string query = $"Select ImagePath from SMS_BootImagePackage where PackageID like '{EscapeWql(packageId)}'";
            _logger.LogDebug($"GetBootImagePackageContentPath() - Running query {query}");

            ManagementScope scope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode);
            ObjectQuery packageQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher packageSearcher = new ManagementObjectSearcher(scope, packageQuery))
            using (ManagementObjectCollection results = packageSearcher.Get())
            foreach (var item in results)
            {
                result = item["ImagePath"] as string;
            }
            _logger.LogDebug($"GetBootImagePackageContentPath() - Found path {result}");

            // A failure is logged and the full ImagePath is returned unchanged.
            try
            {
                result = Path.GetDirectoryName(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "GetBootImagePackageContentPath()");
            }

            return result;
        }


    }
}
