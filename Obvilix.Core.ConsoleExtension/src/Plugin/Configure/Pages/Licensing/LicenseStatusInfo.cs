/*
 * Copies a license status record into a flat shape for display, with the type and status as
 * strings. The implicit conversion is how the licensing page fills its status list.
 */
using System;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing
{
    class LicenseStatusInfo
    {
        public string Type { get; set; }
        public int? DeviceCount { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Enum-valued type and status become their ToString names. The nullable device count and
        /// expiration date pass through unchanged.
        /// </summary>
        public static implicit operator LicenseStatusInfo(ObvilixLicenseTypeStatus obvilixLicenseTypeStatus)
        {
            return new LicenseStatusInfo()
            {
                Type = obvilixLicenseTypeStatus.LicenseType.ToString(),
                DeviceCount = obvilixLicenseTypeStatus.DeviceCount,
                ExpirationDate = obvilixLicenseTypeStatus.ExpirationDate,
                Status = obvilixLicenseTypeStatus.Status.ToString()
            };
        }

        
    }
}
