/*
 * Wraps an instance of the WMI class EventTrace_V1_Header in root\WMI, mapping each of its
 * properties to a typed member that reads and writes the wrapped object's indexer. Most numeric
 * values come back as uint? or ulong? through an as cast, and two names are plain strings.
 * TimeZoneInformation is converted between a byte array and an array of nullable bytes.
 * GetInstances connects to the given machine, runs a select over the class with an optional where
 * clause, and wraps each result. Setters change only the in-memory copy, since nothing here calls
 * Put.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class EventTrace_V1_Header
    {
        /// <summary>
        /// No null check is made; every member below dereferences this object, so null makes each
        /// one throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public EventTrace_V1_Header(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        /// <summary>
        /// BootTime, EndTime, PerfFreq and StartTime are read as ulong?; every other numeric member
        /// is uint?, and a mismatched boxed type reads as null.
        /// </summary>
        public ulong? BootTime
        {
            get { return this.ManagementObject["BootTime"] as ulong?; }
            set { this.ManagementObject["BootTime"] = value; }
        }

        public uint? BufferSize
        {
            get { return this.ManagementObject["BufferSize"] as uint?; }
            set { this.ManagementObject["BufferSize"] = value; }
        }

        public uint? BuffersLost
        {
            get { return this.ManagementObject["BuffersLost"] as uint?; }
            set { this.ManagementObject["BuffersLost"] = value; }
        }

        public uint? BuffersWritten
        {
            get { return this.ManagementObject["BuffersWritten"] as uint?; }
            set { this.ManagementObject["BuffersWritten"] = value; }
        }

        public uint? CPUSpeed
        {
            get { return this.ManagementObject["CPUSpeed"] as uint?; }
            set { this.ManagementObject["CPUSpeed"] = value; }
        }

        public ulong? EndTime
        {
            get { return this.ManagementObject["EndTime"] as ulong?; }
            set { this.ManagementObject["EndTime"] = value; }
        }

        public uint? EventsLost
        {
            get { return this.ManagementObject["EventsLost"] as uint?; }
            set { this.ManagementObject["EventsLost"] = value; }
        }

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }

        public uint? LogFileMode
        {
            get { return this.ManagementObject["LogFileMode"] as uint?; }
            set { this.ManagementObject["LogFileMode"] = value; }
        }

        /// <summary>
        /// LogFileName and LoggerName are typed uint?, separate from the string members
        /// LogFileNameString and SessionNameString.
        /// </summary>
        public uint? LogFileName
        {
            get { return this.ManagementObject["LogFileName"] as uint?; }
            set { this.ManagementObject["LogFileName"] = value; }
        }

        public string LogFileNameString
        {
            // The as string cast returns null when the property is null or not a string.
            get { return this.ManagementObject["LogFileNameString"] as string; }
            set { this.ManagementObject["LogFileNameString"] = value; }
        }

        public uint? LoggerName
        {
            get { return this.ManagementObject["LoggerName"] as uint?; }
            set { this.ManagementObject["LoggerName"] = value; }
        }

        public uint? MaxFileSize
        {
            get { return this.ManagementObject["MaxFileSize"] as uint?; }
            set { this.ManagementObject["MaxFileSize"] = value; }
        }

        public uint? NumberOfProcessors
        {
            get { return this.ManagementObject["NumberOfProcessors"] as uint?; }
            set { this.ManagementObject["NumberOfProcessors"] = value; }
        }

        public ulong? PerfFreq
        {
            get { return this.ManagementObject["PerfFreq"] as ulong?; }
            set { this.ManagementObject["PerfFreq"] = value; }
        }

        public uint? PointerSize
        {
            get { return this.ManagementObject["PointerSize"] as uint?; }
            set { this.ManagementObject["PointerSize"] = value; }
        }

        public uint? ProviderVersion
        {
            get { return this.ManagementObject["ProviderVersion"] as uint?; }
            set { this.ManagementObject["ProviderVersion"] = value; }
        }

        public uint? ReservedFlags
        {
            get { return this.ManagementObject["ReservedFlags"] as uint?; }
            set { this.ManagementObject["ReservedFlags"] = value; }
        }

        public string SessionNameString
        {
            get { return this.ManagementObject["SessionNameString"] as string; }
            set { this.ManagementObject["SessionNameString"] = value; }
        }

        public uint? StartBuffers
        {
            get { return this.ManagementObject["StartBuffers"] as uint?; }
            set { this.ManagementObject["StartBuffers"] = value; }
        }

        public ulong? StartTime
        {
            get { return this.ManagementObject["StartTime"] as ulong?; }
            set { this.ManagementObject["StartTime"] = value; }
        }

        public uint? TimerResolution
        {
            get { return this.ManagementObject["TimerResolution"] as uint?; }
            set { this.ManagementObject["TimerResolution"] = value; }
        }

        public byte?[] TimeZoneInformation
        {
            // Conversion of the raw value into byte?[] is delegated to ToNullableByteArray in the
            // cimv2 namespace.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["TimeZoneInformation"]); }
            // Setting null stores null. Otherwise each element is unwrapped with
            // GetValueOrDefault, so null entries become 0: {1, null, 3} is stored as byte[] {1, 0,
            // 3}. ConvertAll builds a new array, so later edits to the passed array do not reach
            // the object.
            set { this.ManagementObject["TimeZoneInformation"] = value == null ? null : Array.ConvertAll(value, b => b.GetValueOrDefault()); }
        }

        public uint? Version
        {
            get { return this.ManagementObject["Version"] as uint?; }
            set { this.ManagementObject["Version"] = value; }
        }
        #endregion

        /// <summary>
        /// The query string grows from "select * from EventTrace_V1_Header" to that text plus "
        /// where " and the filter. TimeSpan(0, connectTimeout, 0) reads the default 20 as 20
        /// minutes for the search.
        /// </summary>
        public static IList<EventTrace_V1_Header> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<EventTrace_V1_Header> list = new List<EventTrace_V1_Header>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the machine or the root\WMI namespace can't be reached, so no
            // partial list is returned.
            scope.Connect();

            string wqlQuery = "select * from EventTrace_V1_Header";
            if (!string.IsNullOrEmpty(filter))
            {
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new EventTrace_V1_Header(obj));
            }

            return list;
        }
    }
}
