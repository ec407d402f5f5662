using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Stubs.WarrantyService;
using Xunit;
using static Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions.Warranty;

namespace Obvilix.EndpointInsights.Tests
{
    /// <summary>The warranty actions of the ConfigMgrServer plugin, run by the engine against the warranty service stand-in.</summary>
    public class WarrantyTests : IDisposable
    {
        private readonly string _defaultUrl = sURL;
        private readonly HostState _state = new HostState();
        private readonly ServiceProvider _services;
        private readonly WarrantyServiceStandIn _warrantyService = new WarrantyServiceStandIn();
        private readonly string _siteServer = Path.Combine(Path.GetTempPath(), "ei-site-" + Guid.NewGuid().ToString("N"));
        private readonly string _ddmBox;

        public WarrantyTests()
        {
            _services = Host.Build(_state);
            sURL = _warrantyService.ServiceUri.ToString();

            // the plugin writes to <site server>\sms_<site>\inboxes\auth\ddm.box
            _ddmBox = _siteServer + @"\sms_PS1\inboxes\auth\ddm.box";
            Directory.CreateDirectory(_ddmBox);
            _state.Sms.Add("SMS_SCI_SysResUse", new Dictionary<string, object> { ["NetworkOSPath"] = _siteServer });
        }

        public void Dispose()
        {
            sURL = _defaultUrl;
            _warrantyService.Dispose();
            _services.Dispose();
            Directory.Delete(_siteServer + @"\sms_PS1\inboxes\auth\ddm.box", true);
            if (Directory.Exists(_siteServer)) Directory.Delete(_siteServer, true);
        }

        private List<ObvilixResult> Run(string action, Dictionary<string, object> input)
        {
            var job = new JobRecorder();
            var runner = _services.GetRequiredService<IObvilixActionRunner>();
            var jobId = runner.RunAction("ConfigMgrServer", action, new List<Dictionary<string, object>> { input }, job.Progress, job.Complete).Result;
            return job.WaitFor(jobId);
        }

        private static WIREInputModel Device(string resourceId, string serial, string biosDate) => new WIREInputModel
        {
            ResourceID = resourceId, Manufacturer = "Contoso", Model = "Laptop 7", BIOSSN = serial, BIOSDate = biosDate
        };

        private string DdrText() => File.ReadAllText(Assert.Single(Directory.GetFiles(_ddmBox)));

        [Fact]
        public void Computer_warranty_is_asked_of_the_warranty_service_and_written_as_a_DDR()
        {
            var input = new Dictionary<string, object> { ["SmsProvider"] = "sms", ["SiteCode"] = "PS1", ["ResourceID"] = 16777220u };
            _state.CmDevices.Add(Device("16777220", "SN-4711", "2021-01-15 00:00:00"));

            // without an Endpoint Insights licence the engine refuses the action
            Assert.Throws<InvalidLicenseException>(() => Run(Actions.GetComputerWarranty, input));
            Assert.Empty(_warrantyService.Requests);

            _state.License(LicenseType.EndpointInsights);
            var result = Assert.Single(Run(Actions.GetComputerWarranty, input));

            Assert.True(result.IsSuccessful, result.ErrorMessage);
            var warranty = Assert.IsType<WIREOutputModel>(result.Result);
            Assert.Equal(("16777220", "SN-4711", 1, "2021-01-15", "2024-01-15"),
                (warranty.ResourceID, warranty.SerialNumber, warranty.DataSourceCheck, warranty.HWStartDate, warranty.HWEndDate));
            Assert.Equal("SN-4711", (string)Assert.Single(_warrantyService.Requests)["BIOSSN"]);
            Assert.Contains("cmsql/CM_PS1:", Assert.Single(_state.CmQueries));
            Assert.Contains("R.ResourceID =16777220", _state.CmQueries[0]);

            var ddr = DdrText();
            Assert.Contains("SiteCode: PS1", ddr);
            Assert.Contains("Architecture: Obvilix EI Warranty", ddr);
            Assert.Contains("ResourceID [Key, PropertyProtected, 400]: 16777220", ddr);
            Assert.Contains("HWEndDate [None, 50]: 2024-01-15", ddr);
            Assert.Contains("DataSourceCheck [None, 10]: 1", ddr);
        }

        [Fact]
        public void A_device_the_service_cannot_validate_or_that_gets_no_answer_is_pending()
        {
            _state.License(LicenseType.EndpointInsights);
            var input = new Dictionary<string, object> { ["SmsProvider"] = "sms", ["SiteCode"] = "PS1", ["ResourceID"] = 16777221u };

            // answered, but without a BIOS date the service cannot validate the device
            _state.CmDevices.Add(Device("16777221", "SN-1", null));
            var notValidated = Assert.IsType<WIREOutputModel>(Assert.Single(Run(Actions.GetComputerWarranty, input)).Result);
            Assert.Equal((101, "Pending service"), (notValidated.DataSourceCheck, notValidated.Description));

            // no service at the address: the device keeps the defaults and is still recorded
            sURL = $"http://127.0.0.1:{ClosedPort()}/Warranty/GetWarranty";
            File.Delete(Assert.Single(Directory.GetFiles(_ddmBox)));
            var unanswered = Assert.IsType<WIREOutputModel>(Assert.Single(Run(Actions.GetComputerWarranty, input)).Result);
            Assert.Equal((102, "Pending service", "1980-01-02", "SN-1"),
                (unanswered.DataSourceCheck, unanswered.Description, unanswered.HWEndDate, unanswered.SerialNumber));
            Assert.Contains("DataSourceCheck [None, 10]: 102", DdrText());
        }

        [Fact]
        public void Collection_scan_sends_every_device_and_streams_the_results()
        {
            _state.License(LicenseType.EndpointInsights);
            for (var i = 0; i < 12; i++)
            {
                _state.CmDevices.Add(Device((16777300 + i).ToString(), "SN-" + i, "2020-06-01"));
            }

            var results = Run(Actions.GetWarrantyInformation, new Dictionary<string, object>
            {
                ["SmsProvider"] = "sms", ["SiteCode"] = "PS1", ["CollectionID"] = "PS100042", [Parameters.ScanType] = WarrantyScanType.WIRE_SERVICE
            });

            Assert.All(results, r => Assert.True(r.IsSuccessful, r.ErrorMessage));
            var returned = results.Select(r => Assert.IsType<WarrantyReturn>(r.Result)).ToList();
            Assert.Equal(Enumerable.Range(0, 12).Select(i => (16777300 + i).ToString()), returned.Select(r => r.ResourceID).OrderBy(id => id));
            Assert.All(returned, r => Assert.Equal(("2023-06-01", "1", 12), (r.WarrantyEndDate, r.DataSourceCheck, r.TotalComputers)));
            Assert.Equal(12, _warrantyService.Requests.Count);
            Assert.Equal(12, Directory.GetFiles(_ddmBox).Length);
            Assert.Contains("FCM.CollectionID in ('PS100042')", Assert.Single(_state.CmQueries));

            // a collection ID that could break out of the SQL is refused before anything is queried
            Assert.Empty(Run(Actions.GetWarrantyInformation, new Dictionary<string, object>
            {
                ["SmsProvider"] = "sms", ["SiteCode"] = "PS1", ["CollectionID"] = "X') OR 1=1", [Parameters.ScanType] = WarrantyScanType.WIRE_SERVICE
            }).Where(r => r.Result != null));
            Assert.Single(_state.CmQueries);
        }

        private static int ClosedPort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void Without_an_active_site_server_the_warranty_is_returned_and_no_DDR_is_written()
        {
            _state.License(LicenseType.EndpointInsights);
            _state.Sms.Classes.Clear();
            _state.CmDevices.Add(Device("16777222", "SN-2", "2021-01-15 00:00:00"));

            var result = Assert.Single(Run(Actions.GetComputerWarranty, new Dictionary<string, object> { ["SmsProvider"] = "sms", ["SiteCode"] = "PS1", ["ResourceID"] = 16777222u }));

            Assert.True(result.IsSuccessful, result.ErrorMessage);
            Assert.Empty(Directory.GetFiles(_ddmBox));
        }
    }
}
