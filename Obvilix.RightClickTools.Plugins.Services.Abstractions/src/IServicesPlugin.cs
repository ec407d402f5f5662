/*
 * Declares the service-management operations a server plugin exposes on a target computer, each
 * tagged as a free-licensed device action named by an Actions constant. Every operation takes the
 * computer name as its first input parameter. The operations that act on one service also name it
 * through Parameters.ServiceName.
 */
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.Services.Abstractions
{
    [Plugin("Services")]
    public interface IServicesPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Besides its Task result, this takes an IGenericCallback typed to the same Win32_Service
        /// record it returns.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.ListServices)]
        Task<System.Collections.Generic.IEnumerable<Win32_Service>> ListServices(
            [InputParameter("ComputerName")] string computerName, IGenericCallback<Win32_Service> callback);

        /// <summary>
        /// The start mode binds through Parameters.StartMode as a ServiceStartMode, so Auto and
        /// AutoDelayedStart arrive as the same values as Automatic and AutomaticDelayed.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.ChangeStartMode)]
        Task ChangeStartMode(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ServiceName)] string ServiceName,
            [InputParameter(Parameters.StartMode)] ServiceStartMode startMode);

        /// <summary>
        /// Stop, start, restart and change login return void, unlike the two Task-returning
        /// operations above.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.StopService)]
        void StopService([InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ServiceName)] string ServiceName);

        [DeviceAction(LicenseType.Free, Name = Actions.StartService)]
        void StartService([InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ServiceName)] string ServiceName);

        [DeviceAction(LicenseType.Free, Name = Actions.RestartService)]
        void RestartService([InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ServiceName)] string ServiceName);

        /// <summary>
        /// Only the password input carries the Sensitive attribute; the user name does not.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.ChangeLogin)]
        void ChangeLogin([InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ServiceName)] string serviceName,
            [InputParameter("UserName")] string username,
            [InputParameter("Password"), Sensitive] string password);
    }
}
