using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    internal static class DeviceMenuTypes
    {
        #region Statics

        private static readonly List<MenuType> _deviceMenuTypes = new List<MenuType>()
        {
            MenuType.ClientHealth,
            MenuType.Deployment,
            MenuType.Device,
            MenuType.DeviceCollection,
            MenuType.MalwareDetected,
            MenuType.SoftwareUpdate,
            MenuType.SoftwareUpdateDeployment,
            MenuType.SoftwareUpdateGroup
        };

        public static IReadOnlyList<MenuType> GetMenuTypes()
        {
            return _deviceMenuTypes.ToList();
        }

        public static bool Contains(MenuType menuType)
        {
            return _deviceMenuTypes.Contains(menuType);
        }

        #endregion
    }
}
