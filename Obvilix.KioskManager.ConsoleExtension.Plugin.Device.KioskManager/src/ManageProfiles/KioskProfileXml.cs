using System.Collections.Generic;
using System.Linq;
using EvviBex.Models;
using EvviBex.Plugins.Base;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ManageProfiles
{
    /// <summary>
    /// Writes a kiosk profile the way the Configurator saves and reads one: a ModelData holding the node models.
    /// </summary>
    public static class KioskProfileXml
    {
        public static string FromModels(IEnumerable<IModelData> models)
        {
            var profile = new ModelData { Data = models.ToList() };
            return ModelDataSerializer.Serialize(profile, ModelDataSerializer.GetIModelTypes());
        }
    }
}
