using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_OpticalMedia
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Obtains or sets the value of the property named BusType.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> BusType
        {
            get { return ManagementObject["BusType"] as Nullable<UInt32>; }
            set { ManagementObject["BusType"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named BytesPerSector.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> BytesPerSector
        {
            get { return ManagementObject["BytesPerSector"] as Nullable<UInt32>; }
            set { ManagementObject["BytesPerSector"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DeviceName.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string DeviceName
        {
            get { return ManagementObject["DeviceName"] as string; }
            set { ManagementObject["DeviceName"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DeviceType.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DeviceType
        {
            get { return ManagementObject["DeviceType"] as Nullable<UInt32>; }
            set { ManagementObject["DeviceType"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DiscStatus.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DiscStatus
        {
            get { return ManagementObject["DiscStatus"] as Nullable<UInt32>; }
            set { ManagementObject["DiscStatus"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DiskNumber.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DiskNumber
        {
            get { return ManagementObject["DiskNumber"] as Nullable<UInt32>; }
            set { ManagementObject["DiskNumber"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DriveLetter.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string DriveLetter
        {
            get { return ManagementObject["DriveLetter"] as string; }
            set { ManagementObject["DriveLetter"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named FileSystemName.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string FileSystemName
        {
            get { return ManagementObject["FileSystemName"] as string; }
            set { ManagementObject["FileSystemName"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Flags.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Flags
        {
            get { return ManagementObject["Flags"] as Nullable<UInt32>; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named LastSessionStatus.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> LastSessionStatus
        {
            get { return ManagementObject["LastSessionStatus"] as Nullable<UInt32>; }
            set { ManagementObject["LastSessionStatus"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named ManufacturerName.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string ManufacturerName
        {
            get { return ManagementObject["ManufacturerName"] as string; }
            set { ManagementObject["ManufacturerName"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named MediaType.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> MediaType
        {
            get { return ManagementObject["MediaType"] as Nullable<UInt32>; }
            set { ManagementObject["MediaType"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NextWritableAddress.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> NextWritableAddress
        {
            get { return ManagementObject["NextWritableAddress"] as Nullable<UInt64>; }
            set { ManagementObject["NextWritableAddress"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NumberOfFreeBlocks.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> NumberOfFreeBlocks
        {
            get { return ManagementObject["NumberOfFreeBlocks"] as Nullable<UInt64>; }
            set { ManagementObject["NumberOfFreeBlocks"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NumberOfSessions.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> NumberOfSessions
        {
            get { return ManagementObject["NumberOfSessions"] as Nullable<UInt32>; }
            set { ManagementObject["NumberOfSessions"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NumberOfTracks.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> NumberOfTracks
        {
            get { return ManagementObject["NumberOfTracks"] as Nullable<UInt32>; }
            set { ManagementObject["NumberOfTracks"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Size.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> Size
        {
            get { return ManagementObject["Size"] as Nullable<UInt64>; }
            set { ManagementObject["Size"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named StartingOffset.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> StartingOffset
        {
            get { return ManagementObject["StartingOffset"] as Nullable<UInt64>; }
            set { ManagementObject["StartingOffset"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named TotalNumberOfBlocks.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt64.<br/>
        /// </summary>
        public Nullable<UInt64> TotalNumberOfBlocks
        {
            get { return ManagementObject["TotalNumberOfBlocks"] as Nullable<UInt64>; }
            set { ManagementObject["TotalNumberOfBlocks"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_OpticalMedia class.
        /// </summary>
        public SystemConfig_V2_OpticalMedia(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_OpticalMedia.
        /// </summary>
        public static IList<SystemConfig_V2_OpticalMedia> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_OpticalMedia> record_list = new List<SystemConfig_V2_OpticalMedia>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_OpticalMedia";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        record_list.Add(new SystemConfig_V2_OpticalMedia(obj));
                    }
                }
            }
            return record_list;
        }
    }
}
