namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// WMI Class Representation: CIM_VideoControllerResolution
    /// </summary>
    public class CIM_VideoControllerResolution
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> represented
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Caption Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Caption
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
        /// Wmi Property Description: Description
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
        /// HorizontalResolution Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Horizontal resolution, in pixels, of a minimum or single fixed resolution of the video controller.
        /// </remarks>
        public uint? HorizontalResolution
        {
            get
            {
                return ManagementObject["HorizontalResolution"] as uint?;
            }

            set
            {
                ManagementObject["HorizontalResolution"] = value;
            }
        }

        /// <summary>
        /// MaxRefreshRate Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Maximum refresh rate of the video controller in Hertz. A value of 0 indicates insufficient
        /// information about this parameter.
        /// </remarks>
        public uint? MaxRefreshRate
        {
            get
            {
                return ManagementObject["MaxRefreshRate"] as uint?;
            }

            set
            {
                ManagementObject["MaxRefreshRate"] = value;
            }
        }

        /// <summary>
        /// MinRefreshRate Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Minimum refresh rate of the video controller in Hertz.
        /// </remarks>
        public uint? MinRefreshRate
        {
            get
            {
                return ManagementObject["MinRefreshRate"] as uint?;
            }

            set
            {
                ManagementObject["MinRefreshRate"] = value;
            }
        }

        /// <summary>
        /// NumberOfColors Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Number of colors supported at the current resolution. A value of 0 indicates insufficient information.
        /// </remarks>
        public ulong? NumberOfColors
        {
            get
            {
                return ManagementObject["NumberOfColors"] as ulong?;
            }

            set
            {
                ManagementObject["NumberOfColors"] = value;
            }
        }

        /// <summary>
        /// RefreshRate Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Refresh rate of the video controller in Hertz.
        /// </remarks>
        public uint? RefreshRate
        {
            get
            {
                return ManagementObject["RefreshRate"] as uint?;
            }

            set
            {
                ManagementObject["RefreshRate"] = value;
            }
        }

        /// <summary>
        /// ScanMode Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Scan mode the video controller defaults to. Scan mode can be either interlaced or noninterlaced.
        /// </remarks>
        public uint? ScanMode
        {
            get
            {
                return ManagementObject["ScanMode"] as uint?;
            }

            set
            {
                ManagementObject["ScanMode"] = value;
            }
        }

        /// <summary>
        /// SettingID Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Opaque string that identifies this particular setting of horizontal and vertical resolution,
        /// color count, and refresh rate.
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
        /// VerticalResolution Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Vertical resolution, in pixels, of a minimum or single fixed resolution of the video controller.
        /// </remarks>
        public uint? VerticalResolution
        {
            get
            {
                return ManagementObject["VerticalResolution"] as uint?;
            }

            set
            {
                ManagementObject["VerticalResolution"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CIM_VideoControllerResolution"/> class.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="ManagementObject"/> instance to represent
        /// </param>
        public CIM_VideoControllerResolution(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Get a list of <see cref="CIM_VideoControllerResolution"/>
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
        /// An instance of <see cref="IList<CIM_VideoControllerResolution>"/> class
        /// </returns>
        public static IList<CIM_VideoControllerResolution> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultCollection = new List<CIM_VideoControllerResolution>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var queryString = @"select * from CIM_VideoControllerResolution";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);

            foreach (ManagementObject mo in searcher.Get())
            {
                resultCollection.Add(new CIM_VideoControllerResolution(mo));
            }

            return resultCollection;
        }
    }
}
