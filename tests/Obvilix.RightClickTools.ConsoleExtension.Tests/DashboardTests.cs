using System.Collections.Generic;
using System.Linq;
using Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan;
using Obvilix.RightClickTools.ConsoleExtension.Node.Content;
using Obvilix.RightClickTools.ConsoleExtension.Node.HardwareScan;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Xunit;
using SmsRSystem = Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.SMS_R_System;

namespace Obvilix.RightClickTools.ConsoleExtension.Tests;

/// <summary>The dashboards turn the ConfigMgrServer rows into their own rows; the views only show them.</summary>
public class DashboardTests
{
    [Fact]
    public void Hardware_audit_joins_inventory_by_resource_id_and_names_the_manufacturer()
    {
        var devices = HardwareScanViewModel.Combine(
            new[]
            {
                new SmsRSystem { ResourceID = 1, ComputerName = "PC1", OperatingSystemNameandVersion = "Workstation 10.0" },
                new SmsRSystem { ResourceID = 2, ComputerName = "PC2" },
                new SmsRSystem { ResourceID = 3, ComputerName = "PC3" }
            },
            new[] { new SMS_G_SYSTEM_SYSTEM_ENCLOSURE { ResourceID = 1, ChassisTypes = ChassisTypes.Notebook } },
            new[]
            {
                new SMS_G_SYSTEM_COMPUTER_SYSTEM { ResourceID = 1, Manufacturer = "Hewlett-Packard", Model = "EliteBook" },
                new SMS_G_SYSTEM_COMPUTER_SYSTEM { ResourceID = 2, Manufacturer = "LENOVO" },
                new SMS_G_SYSTEM_COMPUTER_SYSTEM { ResourceID = 3, Manufacturer = "Contoso Ltd" }
            },
            new SMS_G_System_OPERATING_SYSTEM[0]);

        var pc1 = devices.Single(d => d.ComputerName == "PC1");
        Assert.Equal(ChassisTypes.Notebook, pc1.ChassisType);
        Assert.Equal(Device.MFG.HP, pc1.Manufacturer);
        Assert.Equal("EliteBook", pc1.Model);
        Assert.Equal("Workstation 10.0", pc1.OperatingSystem);
        Assert.Equal(ChassisTypes.Unknown, devices.Single(d => d.ComputerName == "PC2").ChassisType);
        Assert.Equal(Device.MFG.Lenovo, devices.Single(d => d.ComputerName == "PC2").Manufacturer);
        Assert.Equal(Device.MFG.Other, devices.Single(d => d.ComputerName == "PC3").Manufacturer);
    }

    [Theory]
    [InlineData(0u, ContentItem.DistributionState.Success)]
    [InlineData(2u, ContentItem.DistributionState.InProgress)]
    [InlineData(3u, ContentItem.DistributionState.Error)]
    public void Content_monitor_maps_distribution_point_states(uint state, ContentItem.DistributionState expected)
    {
        var item = ContentViewModel.ToItem(new DpContentInfo { DistributionPoint = "DP1", PackageID = "P1", State = state, SourceSize = 10 });

        Assert.Equal(expected, item.MessageState);
        Assert.Equal("DP1", item.Dp);
        Assert.Equal(10m, item.SourceSize);
    }

    [Fact]
    public void BitLocker_compliance_keeps_the_state_and_marks_devices_with_keys_in_ConfigMgr()
    {
        var devices = BitLockerScanViewModel.Combine(
            new[]
            {
                new SMS_G_SYSTEM_BitLocker_Details { ComputerName = "PC1", Compliant = Plugins.ConfigMgrServer.Abstractions.BitlockerCompliance.Compliant },
                new SMS_G_SYSTEM_BitLocker_Details { ComputerName = "PC2", Compliant = Plugins.ConfigMgrServer.Abstractions.BitlockerCompliance.NotManagedByCMSite }
            },
            new[] { new SystemWithBitLockerKey { ComputerName = "pc1" } });

        Assert.Equal(Node.BitLockerScan.BitlockerCompliance.Compliant, devices[0].Compliance);
        Assert.Equal(BitLockerLocations.CM, devices[0].KeyLocations);
        Assert.Equal(Node.BitLockerScan.BitlockerCompliance.NotManagedByCMSite, devices[1].Compliance);
        Assert.Equal(BitLockerLocations.None, devices[1].KeyLocations);
    }

    [Fact]
    public void Csv_export_doubles_quotes_inside_a_field()
    {
        var csv = Node.ObservableCollectionExtensions.GenerateCSV(new System.Collections.ObjectModel.ObservableCollection<Node.Ou> { new Node.Ou { Name = "Sales \"East\"" } });

        Assert.Contains("\"Sales \"\"East\"\"\",", csv);
    }
}
