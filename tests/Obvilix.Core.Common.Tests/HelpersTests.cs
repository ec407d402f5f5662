using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Authentication;
using Obvilix.Core.Common.DataModeling;
using Obvilix.Core.Common.Diagnostics;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.Common.Entry.Extensions;
using Obvilix.Core.Common.Extensions;
using Obvilix.Core.Common.Reactive;
using Xunit;

namespace Obvilix.Core.Common.Tests;

public class RegistrarMarker(string source)
{
    public string Source { get; } = source;
}

public class DirectRegistrar : IServiceRegistrar
{
    public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration) =>
        serviceCollection.AddSingleton(new RegistrarMarker("direct"));
}

public interface IDerivedRegistrar : IServiceRegistrar
{
}

public class DerivedRegistrar : IDerivedRegistrar
{
    public void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration) =>
        serviceCollection.AddSingleton(new RegistrarMarker("derived"));
}

public class HelpersTests
{
    [Fact]
    public void Registrars_in_matching_files_beside_the_library_are_run_but_not_derived_ones()
    {
        var services = new ServiceCollection();

        services.LoadAllServiceRegistrars<IServiceRegistrar>(new ConfigurationBuilder().Build(), "Obvilix.Core.Common.Tests.dll");

        var markers = services.BuildServiceProvider().GetServices<RegistrarMarker>().Select(m => m.Source);
        Assert.Equal(new[] { "direct" }, markers);
    }

    private class SmtpSettings
    {
        [NotEmpty(SingularItemName = "recipient")]
        public List<string> Recipients { get; set; } = new();

        public bool RequireAuthentication { get; set; }

        [RequiredIfAny(nameof(RequireAuthentication), true)]
        public string UserName { get; set; }
    }

    private static string[] Errors(object model)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return results.Select(r => r.ErrorMessage).OrderBy(m => m).ToArray();
    }

    [Fact]
    public void Validation_needs_an_item_and_a_user_name_only_when_authentication_is_on()
    {
        Assert.Equal(new[] { "At least one recipient is required." }, Errors(new SmtpSettings()));
        Assert.Equal(new[] { "The UserName property is required." },
            Errors(new SmtpSettings { Recipients = { "a@b.test" }, RequireAuthentication = true, UserName = " " }));
        Assert.Empty(Errors(new SmtpSettings { Recipients = { "a@b.test" }, RequireAuthentication = true, UserName = "user" }));
    }

    [Fact]
    public void Debounced_calls_run_once_after_the_last_with_the_bounce_count()
    {
        var calls = new BlockingCollection<int>();

        for (var i = 0; i < 3; i++)
        {
            Debouncer.Debounce(TimeSpan.FromMilliseconds(200), count => calls.Add(count), "debounce-test");
        }

        Assert.True(calls.TryTake(out var bounces, TimeSpan.FromSeconds(5)));
        Assert.Equal(2, bounces);
        Assert.False(calls.TryTake(out _, TimeSpan.FromMilliseconds(400)));
    }

    [Fact]
    public async Task Loop_runs_the_method_again_until_it_returns_true()
    {
        var runs = 0;

        var loop = Loop.LoopMillisecondDelay(1, () => Task.FromResult(++runs == 3));

        Assert.Same(loop, await Task.WhenAny(loop, Task.Delay(5_000)));
        Assert.Equal(3, runs);
    }

    [Fact]
    public void Display_name_of_a_combined_flags_value_falls_back_to_its_text()
    {
        Assert.Equal("ReadOnly, Hidden", (FileAttributes.ReadOnly | FileAttributes.Hidden).GetDisplayName());
    }

    [Fact]
    public void Organization_guid_equality_operators_treat_null_as_equal_only_to_null()
    {
        OrganizationGuid missing = null;

        Assert.True(missing == null);
        Assert.False(missing != null);
        Assert.False(missing == new OrganizationGuid(Guid.NewGuid()));
    }
}
