using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.EndpointInsights.Plugin.Query.Reports;
using Xunit;

namespace Obvilix.EndpointInsights.Tests
{
    /// <summary>The console's client without a management server (as Obvilix.Core.ConsoleExtension CoreClientFactory hands it out); RunAction uses only the engine.</summary>
    public class SelfHostedClients : IObvilixClientFactory
    {
        private readonly IServiceProvider _services;

        public SelfHostedClients(IServiceProvider services) => _services = services;

        public IObvilixClient CreateClient() => new SelfHostedObvilixClient(
            _services.GetRequiredService<IObvilixActionRunner>(), _services.GetRequiredService<IObvilixActionService>(),
            null, null, null, _services.GetRequiredService<ILogger<SelfHostedObvilixClient>>());
    }

    public class SiteRoleTests : IDisposable
    {
        private readonly HostState _state = new HostState();
        private readonly ServiceProvider _services;

        public SiteRoleTests()
        {
            _services = Host.Build(_state);
        }

        public void Dispose() => _services.Dispose();

        [Fact]
        public async Task Reporting_point_settings_read_the_reporting_points_through_the_site_role_action()
        {
            _state.License(LicenseType.EndpointInsights);
            IObvilixCimInstance Prop(string name, string value1, string value2) =>
                new FakeInstance("SMS_EmbeddedProperty", new Dictionary<string, object> { ["PropertyName"] = name, ["Value1"] = value1, ["Value2"] = value2 });
            _state.Sms.Add("SMS_SCI_SysResUse", new Dictionary<string, object>
            {
                ["RoleName"] = "SMS SRS Reporting Point", ["NetworkOSPath"] = @"\\RS1.corp.example", ["SiteCode"] = "PS1", ["Type"] = 8u,
                ["PropLists"] = new IObvilixCimInstance[0],
                ["Props"] = new[]
                {
                    Prop("Server Remote Name", "RS1.corp.example", null), Prop("ReportServerUri", null, "http://rs1/ReportServer"), Prop("RootFolder", null, "ConfigMgr_PS1")
                }
            });

            var points = await ReportingPointInfo.GetReportingPointsAsync("sms", "PS1", new SelfHostedClients(_services));

            var point = Assert.Single(points);
            Assert.Equal(("RS1.corp.example", "http://rs1/ReportServer", "ConfigMgr_PS1"), (point.Name, point.ReportServerUri, point.RootFolder));
            Assert.Equal("select * from SMS_SCI_SysResUse where RoleName = 'SMS SRS Reporting Point'", Assert.Single(_state.Sms.Queries));
        }

        [Fact]
        public void Registration_gives_the_console_the_report_viewer_permission()
        {
            var actions = _services.GetRequiredService<IObvilixActionService>().GetActions().ToList();

            var viewer = Assert.Single(actions, a => a.PluginName == "EndpointInsights");
            Assert.Equal(("OpenObvilixEiReportViewer", LicenseType.All), (viewer.RequiredPermission, viewer.LicenseType));
            Assert.Equal(8, actions.Count(a => a.PluginName == "ConfigMgrServer"));
        }
    }
}
