/*
 * Holds one battery's readings as text, and each property is tagged with an OutputParameter name.
 * Unlike the other result shapes here, it has no DataContract markings and does not implement
 * IObvilixPluginResult.
 */
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    public class Battery
    {
        #region Output Parameters

        [OutputParameter("BatteryName")]
        public string BatteryName { get; set; }

        [OutputParameter("BatteryAvailability")]
        public string BatteryAvailability { get; set; }

        [OutputParameter("BatteryStatus")]
        public string BatteryStatus { get; set; }

        [OutputParameter("BatteryType")]
        public string BatteryType { get; set; }

        /// <summary>
        /// Published under the shorter name EstChargeRemaining, not under the property name.
        /// </summary>
        [OutputParameter("EstChargeRemaining")]
        public string EstimatedChargeRemaining { get; set; }

        [OutputParameter("BatteryCondition")]
        public string BatteryCondition { get; set; }

        #endregion Output Parameters
    }
}
