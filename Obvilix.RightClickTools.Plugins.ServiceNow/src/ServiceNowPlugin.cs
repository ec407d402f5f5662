/*
 * Exposes two entry points, one taking a computer name and one a user name, through both plugin
 * interfaces the class implements.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ServiceNow.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ServiceNow
{
    public class ServiceNowPlugin : IServiceNowPlugin, IObvilixServerPluginInterface
    {
        public void OpenComputerInServiceNow(string ComputerName)
        {
        }
        public void OpenUserInServiceNow(string UserName)
        {
        }
    }
}
