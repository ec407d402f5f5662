/*
 * Holds per-drive capacity for one computer. Only TotalBytes and UsedBytes are stored, and every
 * other value is computed from them on each read, so all of them agree with those two inputs.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Common.Extensions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class DiskSpaceInfo : IObvilixPluginResult
    {
        /// <summary>
        /// Starts as an empty list, so a new instance can be added to without a null check.
        /// </summary>
        [DataMember]
        public List<DiskSpaceDriveInfo> Drives { get; set; } = new List<DiskSpaceDriveInfo>();

        [DataContract]
        public class DiskSpaceDriveInfo
        {
            [DataMember]
            public string DriveLetter { get; set; }

            [DataMember]
            public double TotalBytes { get; set; }

            [DataMember]
            public double UsedBytes { get; set; }

            [DataMember]
            public double FreeBytes => TotalBytes - UsedBytes;

            [DataMember]
            public string FormattedFreeBytes => FreeBytes.ToHumanReadableSize();

            [DataMember]
            public string FormattedUsedBytes => UsedBytes.ToHumanReadableSize();

            [DataMember]
            public string FormattedTotalBytes => TotalBytes.ToHumanReadableSize();

            /// <summary>
            /// Example: TotalBytes 200 and UsedBytes 50 give FreeBytes 150 and "75%". One byte free
            /// out of 3 gives "33.33%", with at most two decimals. A total of zero or less returns
            /// "N/A" instead of dividing.
            /// </summary>
            [DataMember]
            public string PercentFree =>
                TotalBytes > 0
                    ? $"{(FreeBytes / TotalBytes * 100):0.##}%"
                    : "N/A";
        }
    }
}
