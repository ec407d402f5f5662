using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Xunit;

namespace Obvilix.RightClickTools.ConfigMgrServer.Tests
{
    public class ConfigMgrPluginTests
    {
        private static ConfigMgrPlugin Plugin(FakeSessionProvider sms, FakeSettings settings = null) =>
            new ConfigMgrPlugin(NullLogger<ConfigMgrPlugin>.Instance, sms, null, settings ?? new FakeSettings());

        [Fact]
        public async Task WakeOnLan_sends_magic_packets_to_the_device_on_the_configured_port()
        {
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                var settings = new FakeSettings();
                settings.Values["WakeOnLanPort"] = port.ToString();
                settings.Values["NumberOfPackets"] = "2";
                settings.Values["Unicast"] = "True";
                var sms = new FakeSessionProvider(new FakeInstance("SMS_R_System", new Dictionary<string, object>
                {
                    { "Name", "PC1" }, { "MACAddresses", new[] { "00-15-5d-0A-0b-0C" } }, { "IPAddresses", new[] { "127.0.0.1", "fe80::1" } }
                }));

                var results = (await Plugin(sms, settings).WakeOnLan("sms", "P01", "16777220")).ToList();

                var expected = Enumerable.Repeat((byte)0xFF, 6).Concat(Enumerable.Repeat(new byte[] { 0x00, 0x15, 0x5D, 0x0A, 0x0B, 0x0C }, 16).SelectMany(b => b)).ToArray();
                for (var i = 0; i < 2; i++)
                {
                    var received = listener.ReceiveAsync();
                    Assert.True(received.Wait(5000));
                    Assert.Equal(expected, received.Result.Buffer);
                }

                var result = Assert.Single(results);
                Assert.Equal(("PC1", "00-15-5d-0A-0b-0C", "127.0.0.1", port), (result.ComputerName, result.MAC, result.IP, result.Port));
                Assert.Contains("ResourceID = 16777220", sms.Queries.Single());
            }
        }

        [Fact]
        public void WakeOnLan_broadcast_goes_to_the_subnet_and_bad_MACs_are_refused()
        {
            Assert.Equal(IPAddress.Parse("10.1.15.255"), ConfigMgrPlugin.BroadcastAddress(IPAddress.Parse("10.1.12.7"), IPAddress.Parse("255.255.252.0")));
            Assert.Throws<FormatException>(() => ConfigMgrPlugin.BuildMagicPacket("00:15:5D:0A:0B"));
        }

        [Fact]
        public async Task GetBitLockerRecoveryKeys_reads_key_ids_and_keys_from_the_AdminService()
        {
            var port = FreePort();
            var prefix = $"http://127.0.0.1:{port}/AdminService/";
            var requests = new List<string>();
            using (var http = new HttpListener())
            {
                http.Prefixes.Add(prefix);
                http.Start();
                var serving = Task.Run(async () =>
                {
                    for (var i = 0; i < 3; i++)
                    {
                        var context = await http.GetContextAsync();
                        var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                        requests.Add(path);
                        var body = path.EndsWith("/RecoveryKeys")
                            ? "{\"value\":[{\"RecoveryKeyId\":\"key-1\",\"VolumeTypeId\":1},{\"RecoveryKeyId\":\"key-2\",\"VolumeTypeId\":2}]}"
                            : path.Contains("key-1") ? "{\"RecoveryKey\":\"111111-222222\"}" : null;
                        context.Response.StatusCode = body == null ? 404 : 200;
                        var bytes = Encoding.UTF8.GetBytes(body ?? "not found");
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });

                var keys = (await Plugin(new FakeSessionProvider()).GetBitLockerRecoveryKeys("PC1", "16777220", "P01", "sms", prefix)).ToList();
                await serving;

                Assert.Equal("/AdminService/v1.0/Device(16777220)/RecoveryKeys", requests[0]);
                Assert.Equal("/AdminService/v1.0/Device(16777220)/AdminService.GetRecoveryKey(RecoveryKeyId='key-1')", requests[1]);
                Assert.Equal(("key-1", "111111-222222", (uint?)1, (string)null), (keys[0].RecoveryKeyId, keys[0].RecoveryKey, keys[0].VolumeTypeId, keys[0].Error));
                Assert.Null(keys[1].RecoveryKey);
                Assert.Contains("404", keys[1].Error);
            }
        }

        [Fact]
        public void Listing_maps_SMS_Provider_properties_into_the_result_class()
        {
            var sms = new FakeSessionProvider(new FakeInstance("SMS_Boundary", new Dictionary<string, object>
            {
                { "BoundaryID", 16777217u }, { "BoundaryType", 3u }, { "DisplayName", "HQ" }, { "DefaultSiteCode", new[] { "P01" } },
                { "CreatedOn", "20240131120000.000000+060" }
            }));

            var boundary = Assert.Single(Plugin(sms).GetBoundaries("sms", "P01"));

            Assert.Equal((uint?)16777217u, boundary.BoundaryID);
            Assert.Equal((BoundaryType)3, boundary.BoundaryType);
            Assert.Equal(new[] { "P01" }, boundary.DefaultSiteCode);
            Assert.Equal(new DateTime(2024, 1, 31, 11, 0, 0, DateTimeKind.Utc), boundary.CreatedOn.Value.ToUniversalTime());
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public async Task GetChassisInformation_from_the_SMS_Provider_reads_the_first_chassis_type_of_each_device()
        {
            var sms = new FakeSessionProvider(new FakeInstance("SMS_G_System_SYSTEM_ENCLOSURE", new Dictionary<string, object>
            {
                { "ResourceID", 16777220u }, { "ChassisTypes", new uint[] { 10 } }
            }));
            var callback = new CollectingCallback<SMS_G_SYSTEM_SYSTEM_ENCLOSURE>();

            await new ConfigMgrPlugin(NullLogger<ConfigMgrPlugin>.Instance, sms, new WqlOnlyServiceConnections(), new FakeSettings()).GetChassisInformation("sms", "P01", callback);

            var result = Assert.Single(callback.Results);
            Assert.True(result.IsSuccessful, result.ErrorMessage);
            Assert.Equal((ChassisTypes)10, ((SMS_G_SYSTEM_SYSTEM_ENCLOSURE)result.Result).ChassisTypes);
        }
    }
}
