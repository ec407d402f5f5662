using System;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Licensing.DataStructures;
using Xunit;

namespace Obvilix.Core.Licensing.Tests
{
    public class LicenceStatusTests
    {
        [Fact]
        public async Task An_installed_licence_whose_signature_does_not_verify_is_refused()
        {
            using var folders = new TemporaryLicenceFolders();
            var provider = new ProgramDataLicenseFileProvider();
            await provider.SaveLicenseAsync(Licences.Forged(LicenseType.Enterprise));
            var manager = new LicenseManager.LicenseManager(provider);

            Assert.Empty(await manager.GetLicensesAsync(ApplicationGUIDs.ObvilixAgent));
            var statuses = (await manager.GetLicenseStatusAsync(LicenseType.Enterprise, ApplicationGUIDs.ObvilixAgent)).ToList();
            Assert.DoesNotContain(statuses, s => s.LicenseType == LicenseType.Enterprise);
            Assert.All(statuses, s => Assert.Equal(ObvilixLicenseFileStatus.NotInstalled, s.Status));

            var evaluated = (await manager.GetLicenseStatusAsync(await provider.GetLicensesAsync())).ToList();
            Assert.Equal(ObvilixLicenseFileStatus.Invalid, evaluated.Single(s => s.LicenseType == LicenseType.Enterprise).Status);
            Assert.Empty(evaluated.Single(s => s.LicenseType == LicenseType.Enterprise).Licenses);
        }

        [Fact]
        public async Task A_licence_of_every_type_gets_one_status_per_type()
        {
            using var folders = new TemporaryLicenceFolders();
            var manager = new LicenseManager.LicenseManager(new ProgramDataLicenseFileProvider());

            var statuses = (await manager.GetLicenseStatusAsync(new[] { Licences.Unsigned(LicenseType.All) })).ToList();

            Assert.Equal(Enum.GetNames(typeof(LicenseType)).Length, statuses.Count);
            Assert.All(statuses, s => Assert.Equal(ObvilixLicenseFileStatus.Invalid, s.Status));
        }

        [Fact]
        public void The_validator_refuses_unsigned_forged_and_expired_activations()
        {
            var validator = new DefaultLicenseValidator(Licences.Device());

            Assert.False(validator.SignatureIsValid(Licences.Unsigned(LicenseType.Enterprise)));
            Assert.False(validator.SignatureIsValid(Licences.Forged(LicenseType.Enterprise)));
            Assert.False(Licences.Forged(LicenseType.Enterprise).IsValid());

            var noActivation = Licences.Forged(LicenseType.Enterprise);
            Assert.False(validator.ActivationSignatureIsValid(noActivation));
            var forgedActivation = Licences.Forged(LicenseType.Enterprise);
            forgedActivation.ActivationSignature = forgedActivation.Signature;
            forgedActivation.ActivationExpiration = DateTime.UtcNow.AddDays(30);
            Assert.False(validator.ActivationSignatureIsValid(forgedActivation));
            forgedActivation.ActivationExpiration = DateTime.UtcNow.AddDays(-1);
            Assert.False(validator.ActivationSignatureIsValid(forgedActivation));
        }
    }
}
