using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Stubs.LicenseServer;
using Xunit;

namespace Obvilix.Core.Licensing.Tests
{
    public class LicenceServerTests
    {
        [Fact]
        public async Task Activation_refused_by_the_server_leaves_the_licence_as_it_was()
        {
            using var folders = new TemporaryLicenceFolders();
            using var server = RefusingLicenseServer.Start();
            var provider = new ProgramDataLicenseFileProvider();
            var licence = Licences.Forged(LicenseType.Enterprise);
            var file = await provider.SaveLicenseAsync(licence);
            var before = File.ReadAllText(file);
            var activator = new DefaultLicenseActivator(provider, Licences.Device(), activationUri: server.BaseUri.ToString());

            var activated = await activator.ActivateLicense(licence, ApplicationGUIDs.ObvilixAgent);

            Assert.Null(activated);
            Assert.Equal(new[] { "POST /activate/ActivateLicense" }, server.Requests);
            Assert.Equal(before, File.ReadAllText(file));
        }

        [Fact]
        public async Task Licence_refresh_and_management_server_licences_are_refused()
        {
            using var server = RefusingLicenseServer.Start();
            var client = new LicenseClient.LicenseClient(server.BaseUri.ToString());
            var rms = new RMSLicenseProvider(server.BaseUri.ToString());

            var refresh = await Assert.ThrowsAsync<Exception>(() => client.GetLicense(Licences.Device(), Licences.Forged(LicenseType.Enterprise)));
            await Assert.ThrowsAsync<HttpRequestException>(() => rms.GetLicensesAsync());

            Assert.StartsWith("Forbidden", refresh.Message);
            Assert.Equal(
                new[] { "POST /Licenses/RefreshAllLicenseRCT", "GET /api/internal/core/ManagementServer/Administration/GetLicensesUser" },
                server.Requests);
        }
    }
}
