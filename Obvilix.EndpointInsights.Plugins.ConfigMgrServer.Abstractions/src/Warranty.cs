using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Warranty data models
    /// </summary>
    public class Warranty
    {
        /// <summary>
        /// Creates a new Warranty instance
        /// </summary>
        public Warranty()
        {

        }

        public static string sURL = "https://warranty.vendor.example" + "/Warranty/GetWarranty";

        #region Input/Output classes

        /// <summary>
        /// WIREInputModel class
        /// </summary>
        public class WIREInputModel
        {
            /// <summary>
            /// ResourceID
            /// </summary>
            public string ResourceID { get; set; }
            /// <summary>
            /// Model
            /// </summary>
            public string Model { get; set; }
            /// <summary>
            /// Manufacturer
            /// </summary>
            public string Manufacturer { get; set; }
            /// <summary>
            /// BBSN
            /// </summary>
            public string BBSN { get; set; }
            /// <summary>
            /// BIOSSN
            /// </summary>
            public string BIOSSN { get; set; }
            /// <summary>
            /// ESN
            /// </summary>
            public string ESN { get; set; }
            /// <summary>
            /// Serial Number
            /// </summary>
            public string SerialNumber { get; set; }
            /// <summary>
            /// MSSysModel
            /// </summary>
            public string MSSysModel { get; set; }
            /// <summary>
            /// Second Model
            /// </summary>
            public string SecondModel { get; set; }
            /// <summary>
            /// BIOS Release Date
            /// </summary>
            public string BIOSDate { get; set; }
            /// <summary>
            /// IMEI
            /// </summary>
            public string IMEI { get; set; }
            /// <summary>
            /// Device Type
            /// </summary>
            public string DeviceType { get; set; }
            /// <summary>
            /// Flags
            /// </summary>
            public string Flags { get; set; }
            /// <summary>
            /// WIR_Version
            /// </summary>
            public string WIR_Version { get; set; }
            /// <summary>
            /// License Manifest
            /// </summary>
            public LicenseManifest<ObvilixLicense> oLM { get; set; }
        }

        /// <summary>
        /// WIREOutputModel class
        /// </summary>
        public class WIREOutputModel
        {
            /// <summary>
            /// Serial Number
            /// </summary>
            public string SerialNumber { get; set; }
            /// <summary>
            /// Description
            /// </summary>
            public string Description { get; set; }
            /// <summary>
            /// Model
            /// </summary>
            public string Model { get; set; }
            /// <summary>
            /// Manufacturer
            /// </summary>
            public string Manufacturer { get; set; }
            /// <summary>
            /// Data source check
            /// </summary>
            public int DataSourceCheck { get; set; }
            /// <summary>
            /// End Date
            /// </summary>
            public string HWEndDate { get; set; }
            /// <summary>
            /// Start Date
            /// </summary>
            public string HWStartDate { get; set; }
            /// <summary>
            /// HW Deliverables
            /// </summary>
            public string HWDeliverables { get; set; }
            /// <summary>
            /// Warranty HW Item
            /// </summary>
            public string HWService { get; set; }
            /// <summary>
            /// HW Item Service Level
            /// </summary>
            public string HWServiceLevel { get; set; }
            /// <summary>
            /// HW Item Status
            /// </summary>
            public string HWStatus { get; set; }
            /// <summary>
            /// Success or Failure
            /// </summary>
            public string Method { get; set; }
            /// <summary>
            /// Remarks
            /// </summary>
            public string Line { get; set; }
            /// <summary>
            /// VPC
            /// </summary>
            public string VPC { get; set; }
            /// <summary>
            /// ResourceID
            /// </summary>
            public string ResourceID { get; set; }
        }

        /// <summary>
        /// DeviceCountOuput class
        /// </summary>
        public class DeviceCountOuput
        {
            /// <summary>
            /// DeviceTotal
            /// </summary>
            public int DeviceTotal { get; set; }
            /// <summary>
            /// WIRETotal
            /// </summary>
            public int WIRETotal { get; set; }
            /// <summary>
            /// RetryTotal
            /// </summary>
            public int RetryTotal { get; set; }
            /// <summary>
            /// NoWIRETotal
            /// </summary>
            public int NoWIRETotal { get; set; }
        }

        /// <summary>
        /// RecentDevices class
        /// </summary>
        public class RecentDevices
        {
            /// <summary>
            /// DeviceName
            /// </summary>
            public string DeviceName { get; set; }
            /// <summary>
            /// Manufacturer
            /// </summary>
            public string Manufacturer { get; set; }
            /// <summary>
            /// Model
            /// </summary>
            public string Model { get; set; }
            /// <summary>
            /// SerialNumber
            /// </summary>
            public string SerialNumber { get; set; }
            /// <summary>
            /// End Date
            /// </summary>
            public string HWEndDate { get; set; }
            /// <summary>
            /// InventoryDate
            /// </summary>
            public string InventoryDate { get; set; }
        }

        /// <summary>
        /// WarrantyReturn class
        /// </summary>
        public class WarrantyReturn
        {
            /// <summary>
            /// ResourceID
            /// </summary>
            public string ResourceID { get; set; }
            /// <summary>
            /// ComputerName
            /// </summary>
            public string ComputerName { get; set; }
            /// <summary>
            /// WarrantyEndDate
            /// </summary>
            public string WarrantyEndDate { get; set; }
            /// <summary>
            /// DataSourceCheck
            /// </summary>
            public string DataSourceCheck { get; set; }
            /// <summary>
            /// TotalComputers
            /// </summary>
            public int TotalComputers { get; set; }
        }

        /// <summary>
        /// ManufacturerCounts class
        /// </summary>
        public class ManufacturerCounts
        {
            /// <summary>
            /// DeviceTotal
            /// </summary>
            public int DeviceTotal { get; set; }
            /// <summary>
            /// Manufacturer
            /// </summary>
            public string Manufacturer { get; set; }
        }

        #endregion
    }
}
