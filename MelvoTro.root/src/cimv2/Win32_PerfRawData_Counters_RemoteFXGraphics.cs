/*
 * Wraps one WMI instance of the raw RemoteFX graphics counter class from root\cimv2 and exposes
 * its counters as typed nullable properties. Each property goes through the ManagementObject
 * indexer keyed by its WMI name, so all state sits in that one reference. GetInstances connects to
 * a machine, runs a select with an optional where clause, and returns one wrapper per result.
 * Values are passed through as WMI reports them, with no arithmetic on counters, timestamps or
 * frequencies.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Management;
    
    
    // Functions related to the class
    public class Win32_PerfRawData_Counters_RemoteFXGraphics
    {
        /// <summary>
        /// This is the backing object for all properties. A null reference makes any property
        /// access throw NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// The getter returns null when the value is absent or boxed as anything other than uint,
        /// because as does not convert between numeric types.
        /// </summary>
        public System.Nullable<uint> AverageEncodingTime
        {
            get
            {
                return ManagementObject["AverageEncodingTime"] as System.Nullable<uint>;
            }
            set
            {
                // This only updates the wrapped object's value in memory. This class never sends
                // changes to WMI.
                ManagementObject["AverageEncodingTime"] = value;
            }
        }
        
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
        
        public System.Nullable<uint> FrameQuality
        {
            get
            {
                return ManagementObject["FrameQuality"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FrameQuality"] = value;
            }
        }
        
        /// <summary>
        /// The indexer key must match the WMI property name character for character. Renaming the
        /// C# property is fine, but the string must stay.
        /// </summary>
        public System.Nullable<uint> FramesSkippedPerSecondInsufficientClientResources
        {
            get
            {
                return ManagementObject["FramesSkippedPerSecondInsufficientClientResources"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FramesSkippedPerSecondInsufficientClientResources"] = value;
            }
        }
        
        public System.Nullable<uint> FramesSkippedPerSecondInsufficientNetworkResources
        {
            get
            {
                return ManagementObject["FramesSkippedPerSecondInsufficientNetworkResources"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FramesSkippedPerSecondInsufficientNetworkResources"] = value;
            }
        }
        
        public System.Nullable<uint> FramesSkippedPerSecondInsufficientServerResources
        {
            get
            {
                return ManagementObject["FramesSkippedPerSecondInsufficientServerResources"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FramesSkippedPerSecondInsufficientServerResources"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        /// <summary>
        /// Raw samples carry their own timing. Dividing the difference of two Timestamp_PerfTime
        /// readings by Frequency_PerfTime gives the seconds between them, for example (3,000,000 -
        /// 1,000,000) / 1,000,000 = 2 s. Nothing in this class does that arithmetic.
        /// </summary>
        public System.Nullable<ulong> Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        public System.Nullable<uint> GraphicsCompressionratio
        {
            get
            {
                return ManagementObject["GraphicsCompressionratio"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["GraphicsCompressionratio"] = value;
            }
        }
        
        public System.Nullable<uint> InputFramesPerSecond
        {
            get
            {
                return ManagementObject["InputFramesPerSecond"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["InputFramesPerSecond"] = value;
            }
        }
        
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        public System.Nullable<uint> OutputFramesPerSecond
        {
            get
            {
                return ManagementObject["OutputFramesPerSecond"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["OutputFramesPerSecond"] = value;
            }
        }
        
        public System.Nullable<uint> SourceFramesPerSecond
        {
            get
            {
                return ManagementObject["SourceFramesPerSecond"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SourceFramesPerSecond"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// The reference is stored without copying or checking it. A null obj fails only at the
        /// first property access.
        /// </summary>
        public Win32_PerfRawData_Counters_RemoteFXGraphics(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subobjects in the WMI system
public static IList<Win32_PerfRawData_Counters_RemoteFXGraphics> GetInstances(string computerName = ".", string filter = "", int connectTimeout= 20)
        {
            // A query with no matches returns this empty list, never null.
            var ret_collection = new List<Win32_PerfRawData_Counters_RemoteFXGraphics>();
            // The default "." targets \\.\root\cimv2 on the local machine, and any other name is
            // inserted verbatim between the leading backslashes and \root\cimv2.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connection failures throw here, before the query is built, and leave the method.
            scope.Connect();
            string strQuery = "select * from Win32_PerfRawData_Counters_RemoteFXGraphics";
            // The filter is appended raw after where, so "Name = 'A'" adds a where Name = 'A'
            // clause, and null or empty text adds nothing.
            if(!String.IsNullOrEmpty(filter))
                strQuery += " where "+filter;
            ObjectQuery q = new ObjectQuery(strQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q))
            {
                // The second TimeSpan argument is minutes, so the default 20 means a 20-minute
                // query timeout. It is set after Connect and does not cover it.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The searcher and the results are disposed at the end of their blocks. The
                // ManagementObjects kept by the wrappers are not disposed.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach(ManagementObject m in results)
                    {
                        var o = new Win32_PerfRawData_Counters_RemoteFXGraphics(m);
                        ret_collection.Add(o);
                    }
                }
            }
            return ret_collection;
        }
    }
}
