using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Obvilix.Core.ConsoleExtension.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.ConsoleExtension.Data;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParameters;
using Obvilix.Core.ConsoleExtension.Services.Builder;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Xunit;

namespace Obvilix.Core.ConsoleExtension.Tests;

/// <summary>
/// The console extension's migrations, listed: EF finds migrations by reading every type of the assembly, which
/// Mono cannot do for an assembly with WPF types.
/// </summary>
public class ListedMigrations : IMigrationsAssembly
{
    private static readonly Type[] MigrationTypes = { typeof(InitialCreate), typeof(BuilderActionModelUpdate) };

    public IReadOnlyDictionary<string, TypeInfo> Migrations { get; } = MigrationTypes.ToDictionary(
        t => t.GetCustomAttribute<MigrationAttribute>().Id, t => t.GetTypeInfo());

    public ModelSnapshot ModelSnapshot { get; } = (ModelSnapshot)Activator.CreateInstance(
        typeof(BuilderActionContext).Assembly.GetType("Obvilix.Core.ConsoleExtension.Migrations.BuilderActionContextModelSnapshot"), true);

    public Assembly Assembly => typeof(BuilderActionContext).Assembly;

    public string FindMigrationId(string nameOrId) =>
        Migrations.Keys.FirstOrDefault(id => id == nameOrId || id.EndsWith("_" + nameOrId, StringComparison.OrdinalIgnoreCase));

    public Migration CreateMigration(TypeInfo migrationClass, string activeProvider)
    {
        var migration = (Migration)Activator.CreateInstance(migrationClass.AsType());
        migration.ActiveProvider = activeProvider;
        return migration;
    }
}

public class InputAndDatabaseTests
{
    [Fact]
    public void Input_parameters_survive_the_file_handed_to_the_out_of_process_program()
    {
        var file = Path.GetTempFileName();
        try
        {
            new InputParameters
            {
                SiteCode = "PS1",
                SiteServer = "cm01",
                PluginGuid = EchoTool.Id,
                Parameters = { new Dictionary<string, object> { ["ComputerName"] = "PC1", ["ResourceID"] = 16777220u, ["Names"] = new[] { "a", "b" } } },
            }.Serialize(file);

            var read = InputParameters.Deserialize(File.ReadAllText(file));

            Assert.Equal("PS1", read.SiteCode);
            Assert.Equal(EchoTool.Id, read.PluginGuid);
            var row = Assert.Single(read.Parameters);
            Assert.Equal("PC1", row["ComputerName"]);
            Assert.Equal(16777220u, row["ResourceID"]);
            Assert.Equal(new[] { "a", "b" }, row["Names"]);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public async Task Migrations_create_the_builder_action_store_on_a_new_database()
    {
        var file = Path.Combine(Path.GetTempPath(), "obvilix-db-" + Guid.NewGuid().ToString("N") + ".sqlite");
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddDbContext<BuilderActionContext>(o => o.UseSqlite($"Data Source={file}").ReplaceService<IMigrationsAssembly, ListedMigrations>());
        services.AddScoped<IDbMigrator, BuilderActionDbMigrator>();
        services.AddSingleton<IBuilderActionProvider, BuilderActionProvider>();
        using var provider = services.BuildServiceProvider();
        try
        {
            using (var scope = provider.CreateScope())
                await scope.ServiceProvider.GetRequiredService<IDbMigrator>().ApplyMigrations();

            using (var scope = provider.CreateScope())
                Assert.Empty(scope.ServiceProvider.GetRequiredService<BuilderActionContext>().Database.GetPendingMigrations());

            var store = provider.GetRequiredService<IBuilderActionProvider>();
            var graph = new Graph<GraphAction>();
            graph.Start = new GraphAction { UniqueID = Guid.NewGuid(), Plugin = "BuilderAction", Action = "StartNode", DisplayName = "Start" };
            graph.AddNode(graph.Start.UniqueID.ToString(), new Node<GraphAction> { Value = graph.Start, Neighbors = new() });
            var action = new BuilderAction
            {
                UniqueID = Guid.NewGuid(), Name = "Ping", Category = "Device", Type = BuilderActionType.Device,
                BuilderVersion = new Version(5, 0), Graph = graph,
            };
            await store.SaveBuilderAction(action);

            var saved = Assert.Single(await store.GetBuilderActions());
            Assert.Equal("Ping", saved.Name);
            Assert.Equal(BuilderActionType.Device, saved.Type);

            await store.DeleteBuilderAction(action.UniqueID);
            Assert.Null(await store.GetBuilderAction(action.UniqueID));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void Missing_parameters_window_is_valid_once_valid_parameters_are_listed()
    {
        var vm = new MissingParametersViewModel();

        vm.Items.Add(new InputParameterBuilder { Name = "Restart", Type = typeof(bool), Custom = true, ValueProvider = new CustomBoolParameterValueProvider() });

        Assert.True(vm.IsValid);
    }
}
