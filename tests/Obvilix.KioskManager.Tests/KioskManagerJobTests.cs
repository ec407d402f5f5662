using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using Xunit;
using KM = Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using UWF = Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;

namespace Obvilix.KioskManager.Tests;

public class KioskManagerJobTests : IDisposable
{
    private readonly HostState _state = new();
    private readonly ServiceProvider _services;

    public KioskManagerJobTests()
    {
        _state.License(LicenseType.Professional);
        _state.License(LicenseType.Kiosk);
        _services = Host.Build(_state);
    }

    public void Dispose()
    {
        _services.Dispose();
        foreach (var dir in new[] { _state.SystemDrive, _state.DataStore })
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }

    private List<ObvilixResult> Km(string action, Dictionary<string, object> input) => _services.Run("KioskManager", action, input);

    private List<string> KioskProfileNames() => Km(KM.Actions.ListProfiles, new()).Select(r => ((LabManagementConfiguratorProfile)r.Result).Name).ToList();

    private static void AssertSucceeded(List<ObvilixResult> results) => Assert.All(results, r => Assert.True(r.IsSuccessful, r.ErrorMessage));

    [Fact]
    public void Kiosk_profiles_are_saved_listed_renamed_and_deleted_in_the_console_database()
    {
        var name = "Lobby " + Guid.NewGuid().ToString("N");
        var renamed = name + " renamed";

        AssertSucceeded(Km(KM.Actions.SaveProfile, new() { [KM.Parameters.Profile] = new LabManagementConfiguratorProfile { Name = name, Profile = "<ModelData />" } }));
        var saved = Km(KM.Actions.ListProfiles, new()).Select(r => (LabManagementConfiguratorProfile)r.Result).Single(p => p.Name == name);
        Assert.Equal("<ModelData />", saved.Profile);

        AssertSucceeded(Km(KM.Actions.RenameProfile, new() { ["OldName"] = name, ["NewName"] = renamed }));
        Assert.Contains(renamed, KioskProfileNames());
        Assert.DoesNotContain(name, KioskProfileNames());

        // a profile without a name is refused
        var unnamed = Assert.Single(Km(KM.Actions.SaveProfile, new() { [KM.Parameters.Profile] = new LabManagementConfiguratorProfile { Profile = "<ModelData />" } }));
        Assert.False(unnamed.IsSuccessful);

        AssertSucceeded(Km(KM.Actions.DeleteProfile, new() { [KM.Parameters.ProfileName] = renamed }));
        Assert.DoesNotContain(renamed, KioskProfileNames());
    }

    [Fact]
    public void Renaming_a_kiosk_profile_to_a_taken_name_keeps_both_profiles_manageable()
    {
        var name = "Lobby " + Guid.NewGuid().ToString("N");
        var taken = name + " taken";
        foreach (var n in new[] { name, taken })
            AssertSucceeded(Km(KM.Actions.SaveProfile, new() { [KM.Parameters.Profile] = new LabManagementConfiguratorProfile { Name = n, Profile = "<ModelData />" } }));

        Km(KM.Actions.RenameProfile, new() { ["OldName"] = name, ["NewName"] = taken });

        AssertSucceeded(Km(KM.Actions.DeleteProfile, new() { [KM.Parameters.ProfileName] = taken }));
        Assert.Contains(name, KioskProfileNames());
        AssertSucceeded(Km(KM.Actions.DeleteProfile, new() { [KM.Parameters.ProfileName] = name }));
    }

    [Fact]
    public void Preparing_a_profile_puts_the_payloads_and_the_profile_on_the_device()
    {
        foreach (var (folder, file) in new[] { ("Configurator", "Configurator.exe"), ("ObvilixShellW10", "ObvilixShell.exe"), ("ObvilixIdleWatcher", "ObvilixIdleWatcher.exe") })
        {
            Directory.CreateDirectory(Path.Combine(_state.DataStore, folder, "net462"));
            File.WriteAllText(Path.Combine(_state.DataStore, folder, "net462", file), folder);
        }

        var name = "Library" + Guid.NewGuid().ToString("N");
        AssertSucceeded(Km(KM.Actions.SaveProfile, new() { [KM.Parameters.Profile] = new LabManagementConfiguratorProfile { Name = name, Profile = "<ModelData>library</ModelData>" } }));

        AssertSucceeded(Km(KM.Actions.PrepareProfile, new() { ["ComputerName"] = "localhost", [KM.Parameters.ProfileName] = name }));

        // the device's folders, as the plugin names them from the device's system drive
        string DeviceFolder(string folder) => _state.SystemDrive + @"\Program Files\Obvilix Software\" + folder;
        Assert.Equal("Configurator", File.ReadAllText(Path.Combine(DeviceFolder("Configurator"), "Configurator.exe")));
        Assert.Equal("ObvilixShellW10", File.ReadAllText(Path.Combine(DeviceFolder("Shell"), "ObvilixShell.exe")));
        Assert.Equal("ObvilixIdleWatcher", File.ReadAllText(Path.Combine(DeviceFolder("ObvilixIdleWatcher"), "ObvilixIdleWatcher.exe")));

        var fileName = name + DateTime.Now.ToString("MM-dd-yyyy") + ".xml";
        Assert.Equal("<ModelData>library</ModelData>", File.ReadAllText(Path.Combine(DeviceFolder("Shell"), fileName)));

        using var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        using (var configurator = hklm.OpenSubKey(@"Software\Obvilix Software\Configurator"))
        {
            Assert.Equal(Path.Combine(_state.SystemDrive + "\\", "Program Files", "Obvilix Software", "Shell", fileName), configurator.GetValue("ConfigurationFilename"));
        }

        using (var shell = hklm.OpenSubKey(@"Software\Obvilix Software\Shell"))
        {
            Assert.Equal(new object[] { "false", "false", "false", "true" },
                new[] { "OneTimeConfiguration", "ShowConfiguratorGui", "RunConfigurator", "WaitForNetwork" }.Select(v => shell.GetValue(v)));
        }

        // a profile that is not stored is not prepared
        Assert.False(Assert.Single(Km(KM.Actions.PrepareProfile, new() { ["ComputerName"] = "localhost", [KM.Parameters.ProfileName] = name + "-missing" })).IsSuccessful);
    }

    [Fact]
    public void Applied_profile_status_reports_the_profile_the_device_was_given_and_its_state()
    {
        // what PrepareProfile and the Configurator leave on a device
        Directory.CreateDirectory(_state.SystemDrive);
        var profileFile = Path.Combine(_state.SystemDrive, "Reception03-15-2024.xml");
        File.WriteAllText(profileFile, "<ModelData>reception</ModelData>");
        using var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        using (var configurator = hklm.CreateSubKey(@"Software\Obvilix Software\Configurator"))
        {
            configurator.SetValue("ConfigurationFilename", profileFile);
        }

        using var run = hklm.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
        try
        {
            run.SetValue("Apply", "Configurator.exe -Mode=Apply");
            var applied = Assert.IsType<LabManagementConfigurationState>(Assert.Single(Km(KM.Actions.AppliedProfileStatus, new() { ["ComputerName"] = "localhost" })).Result);
            Assert.Equal(("Applied", "Reception", new DateTime(2024, 3, 15), "<ModelData>reception</ModelData>"),
                (applied.State, applied.ProfileName, applied.AppliedDate, applied.Profile));

            run.SetValue("Undo", "Configurator.exe -Mode=Rollback");
            var removed = (LabManagementConfigurationState)Km(KM.Actions.AppliedProfileStatus, new() { ["ComputerName"] = "localhost" }).Single().Result;
            Assert.Equal("Removed", removed.State);
        }
        finally
        {
            run.DeleteValue("Apply", false);
            run.DeleteValue("Undo", false);
        }
    }

    [Fact]
    public void Write_filter_profiles_are_saved_listed_and_deleted_in_the_console_database()
    {
        List<ObvilixResult> Uwf(string action, Dictionary<string, object> input) => _services.Run("UnifiedWriteFilter", action, input);
        var id = Guid.NewGuid();
        var profile = new UnifiedWriteFilterProfile
        {
            Name = "Exam room", Guid = id, OverlayType = OverlayType.Disk, OverlaySize = 4096,
            FileExclusions = new() { @"C:\Exams" }, RegistryExclusions = new() { @"HKLM\Software\Exams" }
        };

        AssertSucceeded(Uwf(UWF.Actions.SaveProfile, new() { [UWF.Parameters.Profile] = profile }));
        var saved = Uwf(UWF.Actions.ListProfiles, new()).Select(r => (UnifiedWriteFilterProfile)r.Result).Single(p => p.Guid == id);
        Assert.Equal(("Exam room", OverlayType.Disk, 4096u, @"C:\Exams", @"HKLM\Software\Exams"),
            (saved.Name, saved.OverlayType, saved.OverlaySize, saved.FileExclusions.Single(), saved.RegistryExclusions.Single()));

        AssertSucceeded(Uwf(UWF.Actions.DeleteProfile, new() { [UWF.Parameters.ProfileID] = id }));
        Assert.DoesNotContain(Uwf(UWF.Actions.ListProfiles, new()), r => ((UnifiedWriteFilterProfile)r.Result).Guid == id);

        // a profile that is not stored is not applied
        var apply = Assert.Single(Uwf(UWF.Actions.ApplyProfile, new() { ["ComputerName"] = "localhost", [UWF.Parameters.ProfileID] = id }));
        Assert.False(apply.IsSuccessful);
        Assert.Contains("not found", apply.ErrorMessage);
    }

    [Fact]
    public void A_write_filter_file_exclusion_given_by_volume_path_is_added_on_that_volume()
    {
        _state.UwfVolumes.Add(new() { ["VolumeName"] = "Volume{5c1b7e52-0000-0000-0000-100000000000}", ["DriveLetter"] = "C:", ["CurrentSession"] = false });

        var results = _services.Run("UnifiedWriteFilter", UWF.Actions.AddFileExclusions,
            new() { ["ComputerName"] = "localhost", ["FilePaths"] = new List<string> { @"\\?\Volume{5c1b7e52-0000-0000-0000-100000000000}\Exams" } });

        Assert.True(Assert.Single(results).IsSuccessful);
        Assert.Equal(@"AddExclusion \exams", Assert.Single(_services.GetRequiredService<FakeDevice>().Calls));
    }
}
