using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using CMApplicationViewService;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin
    {
        #region Application Catalog

        /// <summary>
        /// A channel to the Application Catalog service at a URL, with the caller's Windows identity.
        /// </summary>
        private static ChannelFactory<ApplicationViewServiceSoap> AppCatalogFactory(string uri)
        {
            var binding = new BasicHttpBinding(uri.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
            return new ChannelFactory<ApplicationViewServiceSoap>(binding, new EndpointAddress(uri));
        }

        private static UserApplicationDeployment ToDeployment(AppDetailView app)
        {
            return new UserApplicationDeployment
            {
                AutoApproval = app.AutoApproval,
                ListDisplayName = app.ListDisplayName,
                Keywords = app.Keywords,
                EndUserDocLink = app.EndUserDocLink,
                EndUserDocLinkText = app.EndUserDocLinkText,
                Icon = app.Icon,
                ImagePath = app.ImagePath,
                PrivacyLink = app.PrivacyLink,
                DeploymentTypeExperience = app.DeploymentTypeExperience,
                InstallationState = app.InstallationState,
                InstallationErrorCode = app.InstallationErrorCode,
                Category = app.Category,
                Publisher = app.Publisher,
                ApplicationId = app.ApplicationId,
                Description = app.Description,
                Name = app.Name,
                AppVersion = app.AppVersion,
                AvailableDate = app.AvailableDate,
                ApplicationDefinitionVersion = app.ApplicationDefinitionVersion,
                IsAppModelApplication = app.IsAppModelApplication,
                PackageName = app.PackageName
            };
        }

        public async Task<IEnumerable<UserApplicationDeployment>> GetDeployedApplicationsForUser(string uri, string osArchitecture = "X64", string osProductType = "3", string osVersion = "10.0.14393")
        {
            var factory = AppCatalogFactory(uri);
            try
            {
                var channel = factory.CreateChannel();
                var request = new GetFilteredApplicationsRequest(new GetFilteredApplicationsRequestBody
                {
                    sortBy = "Name",
                    start = 0,
                    count = int.MaxValue,
                    includeIcons = true,
                    applicationsType = "All",
                    platformInfo = new PlatformInformation { OSArchitecture = osArchitecture, OSProductType = osProductType, OSVersion = osVersion, IsClassicAppSupported = true }
                });
                var response = await Task.Run(() => channel.GetFilteredApplications(request));
                return (response?.Body?.GetFilteredApplicationsResult ?? new List<AppDetailView>()).Select(ToDeployment).ToList();
            }
            finally
            {
                factory.Abort();
            }
        }

        public async Task<ApplicationInstallPolicy> InstallApplication(string uri, string applicationId, string deviceId, string signedDeviceId)
        {
            var factory = AppCatalogFactory(uri);
            try
            {
                var channel = factory.CreateChannel();
                var info = await Task.Run(() => channel.InstallApplication(applicationId, deviceId, signedDeviceId));
                return info == null ? null : new ApplicationInstallPolicy
                {
                    IsAppModelApplication = info.IsAppModelApplication,
                    ApplicationID = info.ApplicationID,
                    ApplicationIDSignature = info.ApplicationIDSignature,
                    PolicyVersion = info.PolicyVersion,
                    PolicyModelName = info.PolicyModelName,
                    PackageId = info.PackageId,
                    PolicyModelNameSignature = info.PolicyModelNameSignature,
                    PackageIdSignature = info.PackageIdSignature,
                    PolicyVersionSignature = info.PolicyVersionSignature,
                    BodySignature = info.BodySignature,
                    Content = info.Content,
                    PolicyAssignmentsDocument = info.PolicyAssignmentsDocument
                };
            }
            finally
            {
                factory.Abort();
            }
        }

        #endregion
    }
}
