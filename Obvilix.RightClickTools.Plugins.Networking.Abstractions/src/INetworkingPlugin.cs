/*
 * Declares the networking plugin contract, whose single device action pings a named computer and
 * wraps the reply in an ObvilixResult.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.DataStructures;

namespace Obvilix.RightClickTools.Plugins.Networking.Abstractions
{
    public static class Actions
    {
        public const string PingComputer = "PingComputer";
    }

    [Plugin("Network")]
    public interface INetworkingPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Marked for the free licence tier and set to skip computer prerequisites; the
        /// ComputerName input maps to computerName.
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.PingComputer, SkipComputerPrerequisites = true)]
        ObvilixResult<DevicePingResult> PingComputer([InputParameter("ComputerName")] string computerName);
    }
}
