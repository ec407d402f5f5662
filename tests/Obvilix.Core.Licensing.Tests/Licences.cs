using System;
using System.IO;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.SystemInformation;
using Xunit;

// The file providers read %PROGRAMDATA% and %APPDATA%, which the tests point at temporary directories.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obvilix.Core.Licensing.Tests
{
    /// <summary>
    /// Licences as a test can have them: unsigned, or with a signature nobody made.
    /// </summary>
    internal static class Licences
    {
        public static LicenseManifest<ObvilixLicense> Unsigned(LicenseType type, DateTime? expiration = null)
        {
            return new LicenseManifest<ObvilixLicense>
            {
                Id = Guid.NewGuid(),
                Created = DateTime.UtcNow,
                Expiration = expiration ?? DateTime.UtcNow.AddYears(1),
                Data = new ObvilixLicense
                {
                    LicenseGuid = Guid.NewGuid(),
                    LicenseType = type,
                    DeviceCount = 10,
                    Organization = "Test Organisation",
                },
            };
        }

        public static LicenseManifest<ObvilixLicense> Forged(LicenseType type, DateTime? expiration = null)
        {
            var licence = Unsigned(type, expiration);
            licence.Signature = new byte[256];
            new Random(1).NextBytes(licence.Signature);
            return licence;
        }

        public static DeviceIdentifier Device()
        {
            return new DeviceIdentifier
            {
                DomainHash = "domain",
                MachineNameHash = "machine",
                UserNameHash = "user",
                HardwareIdentifier = "hardware",
            };
        }
    }

    /// <summary>
    /// Points %PROGRAMDATA% and %APPDATA% at fresh temporary directories for one test.
    /// </summary>
    internal sealed class TemporaryLicenceFolders : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "obvilix-licensing-" + Guid.NewGuid().ToString("N"));
        private readonly string _programData = Environment.GetEnvironmentVariable("PROGRAMDATA");
        private readonly string _appData = Environment.GetEnvironmentVariable("APPDATA");

        public TemporaryLicenceFolders()
        {
            ProgramData = Directory.CreateDirectory(Path.Combine(_root, "ProgramData")).FullName;
            AppData = Directory.CreateDirectory(Path.Combine(_root, "AppData")).FullName;
            Environment.SetEnvironmentVariable("PROGRAMDATA", ProgramData);
            Environment.SetEnvironmentVariable("APPDATA", AppData);
        }

        public string ProgramData { get; }
        public string AppData { get; }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PROGRAMDATA", _programData);
            Environment.SetEnvironmentVariable("APPDATA", _appData);
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }
    }
}
