namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// WMI Class Representation: Win32_DisplayConfiguration
    /// </summary>
    public class Win32_DisplayConfiguration
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> represented
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// BitsPerPel Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Number of bits per pixel.
        /// </remarks>
        public uint? BitsPerPel
        {
            get
            {
                return ManagementObject["BitsPerPel"] as uint?;
            }

            set
            {
                ManagementObject["BitsPerPel"] = value;
            }
        }

        /// <summary>
        /// Caption Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Short description of an object (a one-line string).
        /// </remarks>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }

            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        /// Description Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Description for this component.
        /// </remarks>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }

            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// DeviceName Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Name of the driver's device.
        /// </remarks>
        public string DeviceName
        {
            get
            {
                return ManagementObject["DeviceName"] as string;
            }

            set
            {
                ManagementObject["DeviceName"] = value;
            }
        }

        /// <summary>
        /// DisplayFlags Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Orientation of the display device.
        /// </remarks>
        public uint? DisplayFlags
        {
            get
            {
                return ManagementObject["DisplayFlags"] as uint?;
            }

            set
            {
                ManagementObject["DisplayFlags"] = value;
            }
        }

        /// <summary>
        /// DisplayFrequency Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Frequency, in hertz (cycles per second), of the display device.
        /// </remarks>
        public uint? DisplayFrequency
        {
            get
            {
                return ManagementObject["DisplayFrequency"] as uint?;
            }

            set
            {
                ManagementObject["DisplayFrequency"] = value;
            }
        }

        /// <summary>
        /// DitherType Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Dithering type of the display.
        /// </remarks>
        public uint? DitherType
        {
            get
            {
                return ManagementObject["DitherType"] as uint?;
            }

            set
            {
                ManagementObject["DitherType"] = value;
            }
        }

        /// <summary>
        /// DriverVersion Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Version number of the device driver.
        /// </remarks>
        public string DriverVersion
        {
            get
            {
                return ManagementObject["DriverVersion"] as string;
            }

            set
            {
                ManagementObject["DriverVersion"] = value;
            }
        }

        /// <summary>
        /// ICMIntent Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: ICM intent of the display. This member applies only to printer drivers.
        /// </remarks>
        public uint? ICMIntent
        {
            get
            {
                return ManagementObject["ICMIntent"] as uint?;
            }

            set
            {
                ManagementObject["ICMIntent"] = value;
            }
        }

        /// <summary>
        /// ICMMethod Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: ICM method to be used. This member only applies to printer drivers.
        /// </remarks>
        public uint? ICMMethod
        {
            get
            {
                return ManagementObject["ICMMethod"] as uint?;
            }

            set
            {
                ManagementObject["ICMMethod"] = value;
            }
        }

        /// <summary>
        /// LogPixels Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Number of pixels per logical inch.
        /// </remarks>
        public uint? LogPixels
        {
            get
            {
                return ManagementObject["LogPixels"] as uint?;
            }

            set
            {
                ManagementObject["LogPixels"] = value;
            }
        }

        /// <summary>
        /// PelsHeight Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Height, in pixels, of the visible device surface.
        /// </remarks>
        public uint? PelsHeight
        {
            get
            {
                return ManagementObject["PelsHeight"] as uint?;
            }

            set
            {
                ManagementObject["PelsHeight"] = value;
            }
        }

        /// <summary>
        /// PelsWidth Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Width, in pixels, of the visible device surface.
        /// </remarks>
        public uint? PelsWidth
        {
            get
            {
                return ManagementObject["PelsWidth"] as uint?;
            }

            set
            {
                ManagementObject["PelsWidth"] = value;
            }
        }

        /// <summary>
        /// SettingID Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Identifier of the display device test configuration.
        /// </remarks>
        public string SettingID
        {
            get
            {
                return ManagementObject["SettingID"] as string;
            }

            set
            {
                ManagementObject["SettingID"] = value;
            }
        }

        /// <summary>
        /// SpecificationVersion Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Version number of this structure.
        /// </remarks>
        public uint? SpecificationVersion
        {
            get
            {
                return ManagementObject["SpecificationVersion"] as uint?;
            }

            set
            {
                ManagementObject["SpecificationVersion"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win32_DisplayConfiguration"/> class.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="ManagementObject"/> instance to represent
        /// </param>
        public Win32_DisplayConfiguration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Get a list of <see cref="Win32_DisplayConfiguration"/>
        /// </summary>
        /// <param name="computerName">
        /// specify the machine name to query, default value is (local)
        /// </param>
        /// <param name="filter">
        /// specify the filter to use in the query, be sure to follow the wql syntax, however, you should not include the WHERE keyword
        /// </param>
        /// <param name="connectTimeout">
        /// specify the connection timeout in seconds to use for the query, default value is 00:00:20 seconds
        /// </param>
        /// <returns>
        /// An instance of <see cref="IList<Win32_DisplayConfiguration>"/> class
        /// </returns>
        public static IList<Win32_DisplayConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultCollection = new List<Win32_DisplayConfiguration>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var queryString = @"select * from Win32_DisplayConfiguration";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);

            foreach (ManagementObject mo in searcher.Get())
            {
                resultCollection.Add(new Win32_DisplayConfiguration(mo));
            }

            return resultCollection;
        }
    }
}
