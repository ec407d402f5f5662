using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvviBex.Models;
using EvviBex.Plugins.Base;
using Xunit;

namespace EvviBex.Tests
{
    public class ProfileTests
    {
        private static ModelData ProfileWithEveryNode()
        {
            var autologin = new AutologinData { Domain = ".", Username = "kiosk", SetAutoLogin = true, LimitLoginCount = true, NumberOfLogins = 3 };
            autologin.SetPassword("P@ss w0rd");

            var whitelist = new InternetBrowserWhitelistData { EnableWhiteList = true };
            whitelist.AvailableUrls.Add(new UrlList { Name = "Custom", Urls = new List<string> { "*.example.org" } });
            whitelist.SiteWhitelist.Add(new WhitelistUrl { URL = "*.example.org" });

            var keyboard = new KeyboardRemappingData();
            keyboard.Mappings.Add(Tuple.Create(new ScancodeKey { DisplayName = "Left Windows", ScanCode = 57435 }, new ScancodeKey { DisplayName = "Disable", ScanCode = 0 }));

            var deleteFiles = new DeleteFilesOnRestartData
            {
                FilesToDelete = new List<ILocalFileData>
                {
                    new LocalFileData { DisplayName = "Temp", Name = "Temp", Path = @"C:\Temp\*" },
                    new AutoLoginUserLocalFileData { DisplayName = "Autologin Desktop", Name = "Autologin Desktop", RelativePath = @"Desktop\*" }
                }
            };

            var shell = new ShellReplacementData { StickyKeys = true };
            shell.Shells.Add(new GoogleChromeShell { KioskMode = true, LaunchPage = "https://example.org" });
            shell.Shells.Add(new GenericShell { DisplayName = "App", Path = @"C:\App\app.exe", Arguments = "-x" });
            shell.SelectedShell = shell.Shells[0];

            var uwf = new UnifiedWriteFilterData { FileBasedOverlay = true, OverlaySize = 1024u * 1024 * 1024 };
            uwf.Exclusions.Add(new UnifiedWriteFilterExclusionRule { ExclusionType = ExclusionType.Registry, Path = @"HKLM\Software\Kiosk" });

            var profile = new ModelData();
            foreach (var data in new IModelData[] { autologin, whitelist, keyboard, deleteFiles, new RestartOnIdleData { RestartAllUsersOnIdle = true, Timeout = 15 }, shell, uwf, new AudioData() })
                profile.Data.Add(data);
            return profile;
        }

        [Fact]
        public void ProfileSavedByTheConfiguratorReadsBackWithEveryNodeModel()
        {
            var profile = ProfileWithEveryNode();
            var xml = ModelDataSerializer.Serialize(profile, ModelDataSerializer.GetIModelTypes());

            // The configurator reads it through ModelDataSerializer, the console's applied-profile view through ModelData.Deserialize.
            foreach (var read in new[]
                     {
                         ModelDataSerializer.Deserialize<ModelData>(xml, ModelDataSerializer.GetIModelTypes()),
                         ModelData.Deserialize(xml, typeof(ModelData).Assembly.GetTypes())
                     })
            {
                Assert.Equal(profile.ConfigurationIdentifier, read.ConfigurationIdentifier);
                Assert.Equal(profile.Data.Select(d => d.ModelType), read.Data.Select(d => d.ModelType));

                var autologin = read.Data.OfType<AutologinData>().Single();
                Assert.Equal("P@ss w0rd", autologin.GetPassword());
                Assert.Equal(3, autologin.NumberOfLogins);
                Assert.Equal("*.example.org", read.Data.OfType<InternetBrowserWhitelistData>().Single().SiteWhitelist.Single().URL);
                Assert.Equal((ushort)57435, read.Data.OfType<KeyboardRemappingData>().Single().Mappings.Single().Item1.ScanCode);
                var files = read.Data.OfType<DeleteFilesOnRestartData>().Single().FilesToDelete;
                Assert.Equal(@"C:\Temp\*", files.OfType<LocalFileData>().Single().Path);
                Assert.Equal(@"Desktop\*", files.OfType<AutoLoginUserLocalFileData>().Single().RelativePath);
                Assert.Equal(15u, read.Data.OfType<RestartOnIdleData>().Single().Timeout);
                var shell = read.Data.OfType<ShellReplacementData>().Single();
                Assert.Equal("--kiosk", shell.Shells.OfType<GoogleChromeShell>().Single().GetArguments().Trim().Split(' ')[0]);
                Assert.Equal("-x", shell.Shells.OfType<GenericShell>().Single().GetArguments());
                Assert.Equal(@"HKLM\Software\Kiosk", read.Data.OfType<UnifiedWriteFilterData>().Single().Exclusions.Single().Path);
            }
        }

        [Fact]
        public void ApplyFromFileReadsBothProfileForms()
        {
            // Apply -filename= first reads a bare list of models; a whole profile reads as an empty list there,
            // so it falls back to reading a ModelData.
            var types = ModelDataSerializer.GetIModelTypes();
            var profile = ProfileWithEveryNode();
            var listXml = ModelDataSerializer.Serialize<IList<IModelData>>(profile.Data, types);
            var profileXml = ModelDataSerializer.Serialize(profile, types);

            Assert.Equal(profile.Data.Count, ModelDataSerializer.Deserialize<IList<IModelData>>(listXml, types).Count);
            Assert.Empty(ModelDataSerializer.Deserialize<IList<IModelData>>(profileXml, types));
            Assert.Equal(profile.Data.Count, ModelDataSerializer.Deserialize<ModelData>(profileXml, types).Data.Count);
        }

        [Fact]
        public void SanitizerBlanksStoredAutologinPasswordsOnly()
        {
            var dir = Path.Combine(Path.GetTempPath(), "evvibex-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            try
            {
                var types = ModelDataSerializer.GetIModelTypes();
                var profilePath = Path.Combine(dir, "profile.xml");
                File.WriteAllText(profilePath, ModelDataSerializer.Serialize(ProfileWithEveryNode(), types));
                var foreignPath = Path.Combine(dir, "other.xml");
                const string foreign = "<Other xmlns=\"urn:other\"><anyType type=\"AutologinData\"><EncryptedPassword>AAAA</EncryptedPassword></anyType></Other>";
                File.WriteAllText(foreignPath, foreign);

                ProfileSanitizer.BlankEncryptedPasswordsInDirectory(dir);

                var sanitized = ModelDataSerializer.Deserialize<ModelData>(File.ReadAllText(profilePath), types);
                var autologin = sanitized.Data.OfType<AutologinData>().Single();
                Assert.Equal("kiosk", autologin.Username);
                Assert.Empty(autologin.EncryptedPassword);
                Assert.Equal(foreign, File.ReadAllText(foreignPath));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
