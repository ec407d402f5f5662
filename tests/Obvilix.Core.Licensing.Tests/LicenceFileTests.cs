using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Licensing.DataStructures;
using Xunit;

namespace Obvilix.Core.Licensing.Tests
{
    public class LicenceFileTests
    {
        [Fact]
        public async Task Licences_saved_to_AppData_and_ProgramData_are_read_back_from_both()
        {
            using var folders = new TemporaryLicenceFolders();
            var consoleLicence = Licences.Unsigned(LicenseType.Enterprise);
            var agentLicence = Licences.Unsigned(LicenseType.EndpointInsights);

            var appDataFile = await new AppDataLicenseFileProvider().SaveLicenseAsync(consoleLicence);
            var programDataFile = await new ProgramDataLicenseFileProvider().SaveLicenseAsync(agentLicence);

            Assert.StartsWith(folders.AppData, appDataFile);
            Assert.Equal(consoleLicence.Data.LicenseGuid + ".license2", Path.GetFileName(appDataFile));
            Assert.StartsWith(folders.ProgramData, programDataFile);
            var read = await new ComboLicenseFileProvider().GetLicensesAsync();
            Assert.Equal(
                new[] { agentLicence.Data.LicenseGuid, consoleLicence.Data.LicenseGuid }.OrderBy(g => g),
                read.Select(l => l.Data.LicenseGuid).OrderBy(g => g));
            Assert.Equal(LicenseType.EndpointInsights, read.Single(l => l.Data.LicenseGuid == agentLicence.Data.LicenseGuid).Data.LicenseType);
        }

        [Fact]
        public async Task Update_replaces_only_the_licence_with_the_same_guid_in_single_and_array_files()
        {
            using var folders = new TemporaryLicenceFolders();
            var provider = new ProgramDataLicenseFileProvider();
            var first = Licences.Unsigned(LicenseType.Enterprise);
            var second = Licences.Unsigned(LicenseType.Kiosk);
            var single = Licences.Unsigned(LicenseType.Community);
            await provider.SaveLicenseAsync(new[] { first, second });
            File.WriteAllText(Path.Combine(provider.LicenseDirectory, single.Data.LicenseGuid + ".license2"), JsonConvert.SerializeObject(single));

            var activated = JsonConvert.DeserializeObject<LicenseManifest<ObvilixLicense>>(JsonConvert.SerializeObject(second));
            activated.ActivationExpiration = DateTime.UtcNow.AddDays(7);
            await provider.UpdateLicenseAsync(activated);

            var read = await provider.GetLicensesAsync();
            Assert.Equal(3, read.Count);
            Assert.NotNull(read.Single(l => l.Data.LicenseGuid == second.Data.LicenseGuid).ActivationExpiration);
            Assert.Null(read.Single(l => l.Data.LicenseGuid == first.Data.LicenseGuid).ActivationExpiration);
            Assert.Null(read.Single(l => l.Data.LicenseGuid == single.Data.LicenseGuid).ActivationExpiration);
        }
    }
}
