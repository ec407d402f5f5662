using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;
using Xunit;

namespace Obvilix.Core.Licensing.Tests
{
    public class LicenseServiceTests
    {
        private sealed class Statuses : ILicenseProvider
        {
            private readonly ObvilixLicenseTypeStatus[] _statuses;
            public Statuses(params ObvilixLicenseTypeStatus[] statuses) { _statuses = statuses; }
            public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() => Task.FromResult<IEnumerable<LicenseManifest<ObvilixLicense>>>(new LicenseManifest<ObvilixLicense>[0]);
            public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() => Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(_statuses);
        }

        private static ObvilixLicenseTypeStatus Status(LicenseType type, ObvilixLicenseFileStatus status, int days) =>
            new ObvilixLicenseTypeStatus { LicenseType = type, Status = status, ExpirationDate = DateTime.Today.AddDays(days) };

        [Fact]
        public async Task Licensed_only_by_a_valid_or_trial_status_of_the_type_and_trial_only_without_a_valid_one()
        {
            var expiringEnterprise = Status(LicenseType.Enterprise, ObvilixLicenseFileStatus.Trial, 10);
            var service = new LicenseService.LicenseService(new Statuses(
                expiringEnterprise,
                Status(LicenseType.None, ObvilixLicenseFileStatus.Valid, 300),
                Status(LicenseType.Community, ObvilixLicenseFileStatus.Valid, 300),
                Status(LicenseType.EndpointInsights, ObvilixLicenseFileStatus.Expired, -1)));

            var enterprise = await service.GetLicenseStatus(LicenseType.Enterprise);
            Assert.True(enterprise.IsLicensed);
            Assert.True(enterprise.IsTrial);
            Assert.Equal(expiringEnterprise.ExpirationDate, enterprise.ExpirationDate);
            Assert.False(await service.IsLicensed(LicenseType.EndpointInsights));
            Assert.False(await service.IsLicensed(LicenseType.PrivilegeManager));

            var renewed = new LicenseService.LicenseService(new Statuses(expiringEnterprise, Status(LicenseType.Enterprise, ObvilixLicenseFileStatus.Valid, 300)));
            Assert.False((await renewed.GetLicenseStatus(LicenseType.Enterprise)).IsTrial);
        }
    }
}
