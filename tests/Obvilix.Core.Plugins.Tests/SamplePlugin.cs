using System.Runtime.Serialization;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.Plugins.Tests;

// A plug-in as the product declares them: an attributed interface and its implementation.

[DataContract]
public class SampleItem : IObvilixPluginResult
{
    [DataMember]
    public int Number { get; set; }
}

[Plugin("Sample")]
[Setting(Name = "Greeting", DefaultValue = "true", Type = SettingType.Bool)]
public interface ISamplePlugin : IObvilixServerPluginInterface
{
    [Action(LicenseType.Enterprise | LicenseType.Community, HttpVerb = HttpVerb.Get)]
    string Repeat([InputParameter("Text")] string text, [InputParameter("Times")] int times = 1);

    [Action(LicenseType.Enterprise, Name = "Count")]
    Task CountTo([InputParameter("Count")] int count, IGenericCallback<SampleItem> callback);

    [DeviceAction(LicenseType.Enterprise)]
    string Hostname([InputParameter("ComputerName")] string computerName);

    [Action(LicenseType.Pro)]
    string ProOnly();
}

public class SamplePlugin : ISamplePlugin
{
    public string Repeat(string text, int times) => string.Concat(Enumerable.Repeat(text, times));

    public Task CountTo(int count, IGenericCallback<SampleItem> callback) =>
        callback.Invoke(Enumerable.Range(1, count).Select(i => new SampleItem { Number = i }).ToList());

    public string Hostname(string computerName) => computerName;

    public string ProOnly() => "pro";
}
