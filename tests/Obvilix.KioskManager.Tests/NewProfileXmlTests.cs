using EvviBex.Models;
using EvviBex.Plugins.Base;
using Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ManageProfiles;
using Xunit;

namespace Obvilix.KioskManager.Tests;

/// <summary>
/// "New profile" in the console saves the ticked nodes' models as the profile XML; the Configurator on the device
/// must read them back the way its Apply verb does (a plain list first, else a whole ModelData).
/// </summary>
public class NewProfileXmlTests
{
    [Fact]
    public void New_profile_xml_holds_the_node_models_as_the_configurator_reads_them()
    {
        var models = new IModelData[]
        {
            new RestartOnIdleData { RestartAllUsersOnIdle = true, Timeout = 15 },
            new AudioData()
        };

        var xml = KioskProfileXml.FromModels(models);

        var types = ModelDataSerializer.GetIModelTypes();
        Assert.Empty(ModelDataSerializer.Deserialize<IList<IModelData>>(xml, types));
        var read = ModelDataSerializer.Deserialize<ModelData>(xml, types);
        Assert.NotEqual(Guid.Empty, read.ConfigurationIdentifier);
        Assert.Equal(models.Select(m => m.ModelType), read.Data.Select(m => m.ModelType));
        Assert.Equal(15u, ((RestartOnIdleData)read.Data[0]).Timeout);
    }
}
