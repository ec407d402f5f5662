using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Dto;
using Obvilix.RightClickTools.Dto.DashboardResults;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Xunit;

namespace Obvilix.RightClickTools.Plugins2.Tests;

/// <summary>The software-updates dashboard's device compliance, from the collection members and updates the server returns.</summary>
public class SoftwareUpdatesResultsTests
{
    private static ObvilixResultEnvelope Envelope(object result) => new() { Result = new ObvilixResult { IsSuccessful = true, Result = result } };

    [Fact]
    public void Devices_missing_a_shown_update_are_non_compliant_and_hidden_classifications_leave_them_unknown()
    {
        var devices = new[] { 1u, 2u }.Select(id => Envelope(new SMS_R_System { ResourceID = id, ComputerName = "PC0" + id })).ToList();
        var update = Envelope(new SoftwareUpdateWithDeviceData
        {
            Update = new SMS_SoftwareUpdate
            {
                CI_ID = 100, LocalizedDisplayName = "Security update", DateCreated = new DateTime(2026, 1, 1), IsDeployed = true,
                CategoryInstance_UniqueIDs = new List<string> { "UpdateClassification:0fa1201d-4330-4fa8-8ae9-b877473b6441" }
            },
            DeviceResourceIdsMissingUpdate = { 1 },
            DeviceResourceIdsWithUpdateInstalled = { 2 }
        });
        var results = new SoftwareUpdatesResults<SoftwareUpdateDevice>();

        results.ProcessResults(devices, new[] { update }, null, null, new DateTime(2026, 6, 1));

        Assert.Equal(UpdateClassification.Security, results.FilteredMissingUpdates.Single().Classification);
        Assert.Equal(DeviceCompliance.NonCompliant, results.SoftwareUpdateDevices.Single(d => d.ID == 1).DeviceCompliance);
        Assert.Equal(DeviceCompliance.Compliant, results.SoftwareUpdateDevices.Single(d => d.ID == 2).DeviceCompliance);

        results.FilterAndProcessResults(new List<ClientSideFilterDto> { new() { Type = ClientSideFilterType.Security, Value = "False" } }, new DateTime(2026, 6, 1));

        Assert.Empty(results.FilteredMissingUpdates);
        Assert.Equal(2, results.UnknownCount);
    }

    [Fact]
    public void An_update_reported_for_devices_in_two_batches_marks_both_non_compliant()
    {
        var devices = new[] { 1u, 2u }.Select(id => Envelope(new SMS_R_System { ResourceID = id, ComputerName = "PC0" + id })).ToList();
        var batches = new[] { 1u, 2u }.Select(id => Envelope(new SoftwareUpdateWithDeviceData
        {
            Update = new SMS_SoftwareUpdate { CI_ID = 100, DateCreated = new DateTime(2026, 1, 1), CategoryInstance_UniqueIDs = new List<string>() },
            DeviceResourceIdsMissingUpdate = { id }
        })).ToList();
        var results = new SoftwareUpdatesResults<SoftwareUpdateDevice>();

        results.ProcessResults(devices, batches, null, null, new DateTime(2026, 6, 1));

        Assert.Equal(2, results.NonCompliantCount);
    }
}
