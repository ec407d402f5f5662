/*
 * Device details a caller may pass to AnalyticsClient.Configure; they are copied into the session
 * only when DeviceIdentifier is set.
 */
using Obvilix.Core.SystemInformation;

namespace Obvilix.Analytics
{
    public class DeviceInformation
    {
        public DeviceIdentifier? DeviceIdentifier { get; set; }
        public string? OperatingSystemCaption { get; set; }
        public string? OperatingSystemVersion { get; set; }
        public string? DotNetVersion { get; set; }
        public string? DotNetRelease { get; set; }
        public string? OperatingSystemArchitecture { get; set; }
        public string? UBR { get; set; }
    }
}
