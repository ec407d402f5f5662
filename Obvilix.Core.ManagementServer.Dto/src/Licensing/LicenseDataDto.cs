/*
 * Serializable summary of a license: device count, expiration, license type and file status, all
 * set once by the constructor. A computed display property turns the license type into readable
 * text.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.ManagementServer.Dto.Licensing
{
    [DataContract]
    public class LicenseDataDto
    {
        public LicenseDataDto(int deviceCount, DateTimeOffset expiration, LicenseType licenseType, ObvilixLicenseFileStatus status)
        {
            DeviceCount = deviceCount;
            Expiration = expiration;
            LicenseType = licenseType;
            Status = status;
        }

        [DataMember]
        public int DeviceCount { get; private set; }

        [DataMember]
        public DateTimeOffset Expiration  { get; private set; }

        [DataMember]
        public LicenseType LicenseType { get; private set; }

        /// <summary>
        /// Not a DataMember, so it is never serialized; it is recomputed from LicenseType on each
        /// read.
        /// </summary>
        public string LicenseTypeDisplay
        {
            get
            {
                switch (LicenseType)
                {
                    case LicenseType.KioskManager:
                        return "Kiosk Manager";
                    case LicenseType.ShiftLeft:
                        return "Shift Left";
                    case LicenseType.EndpointInsights:
                        return "Endpoint Insights";
                    case LicenseType.PrivilegeManager:
                        return "Privilege Manager";
                    default:
                        // Types without a case here show their enum member name unchanged.
                        return LicenseType.ToString();
                }
            }
        }

        [DataMember]
        public ObvilixLicenseFileStatus Status { get; private set; }
    }
}
