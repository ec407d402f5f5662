using System.Net;
using System.Net.Sockets;
using System.Text;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.RightClickTools.Plugins.AppCatalog;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Xunit;

namespace Obvilix.RightClickTools.Plugins2.Tests;

public class AppCatalogPluginTests
{
    [Fact]
    public void Applications_are_read_from_the_catalog_server_of_the_setting_when_none_is_given()
    {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)socket.LocalEndpoint).Port}/catalog/";
        socket.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        _ = Task.Run(async () =>
        {
            var context = await listener.GetContextAsync();
            var json = Encoding.UTF8.GetBytes(
                "[{\"id\":\"6f1c2d3e-0000-4000-8000-000000000001\",\"publisher\":\"Contoso\",\"name\":\"Editor\",\"latestVersion\":\"2.1\",\"created\":\"2026-01-02T00:00:00\",\"isCustomApplication\":true}]");
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(json, 0, json.Length);
            context.Response.Close();
        });

        var state = new HostState();
        state.License(LicenseType.Enterprise);
        state.Settings.Add(new Setting { Scope = SettingScope.Plugin, Plugin = "AppCatalog", Name = Parameters.AppCatalogServer, Value = url });
        using var services = Host.Build(state, s => s.AddPlugin<IAppCatalogPlugin, AppCatalogPlugin>());

        // the console's catalog tab asks with an empty server
        var results = services.Run("AppCatalog", Actions.GetApplications, new Dictionary<string, object> { [Parameters.AppCatalogServer] = "" });

        var entry = (AppCatalogEntry)Assert.Single(results, r => r.IsSuccessful).Result;
        Assert.Equal("Contoso Editor", entry.FullName);
        Assert.Equal("2.1", entry.LatestVersion);
        Assert.True(entry.IsCustomApplication);
    }
}
