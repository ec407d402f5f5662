/*
 * Wraps one WMI instance, held as a ManagementObject, behind typed nullable properties, and offers
 * a static GetInstances that queries every instance of the class named in its WQL from root\cimv2
 * on a chosen machine. GetInstances connects a scope, builds the select with an optional where
 * clause, runs it and wraps each result in a new object of this class. Every property reads and
 * writes the shared ManagementObject by property name, so the wrapper keeps no copy of the values.
 */
using System;
using System.Collections.Generic;
using MelvoTro;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Description: Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2 class
    /// </summary>
    public class Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2
    {
        /// <summary>
        /// The wrapper's only state; if it is null, every property getter and setter throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? AuthIPMainModeNegotiationTime
        {
            // The as uint? cast returns null both when WMI reports no value and when the boxed
            // value is not exactly a uint, for example a boxed ulong, because unboxing to a
            // nullable needs the exact type.
            get { return ManagementObject["AuthIPMainModeNegotiationTime"] as uint?; }
            // The assignment only changes the in-memory ManagementObject; nothing in this class
            // calls Put, so no value is written back to WMI here.
            set { ManagementObject["AuthIPMainModeNegotiationTime"] = value; }
        }
        public uint? AuthIPQuickModeNegotiationTime
        {
            get { return ManagementObject["AuthIPQuickModeNegotiationTime"] as uint?; }
            set { ManagementObject["AuthIPQuickModeNegotiationTime"] = value; }
        }
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public uint? ExtendedModeNegotiationTime
        {
            get { return ManagementObject["ExtendedModeNegotiationTime"] as uint?; }
            set { ManagementObject["ExtendedModeNegotiationTime"] = value; }
        }
        public uint? FailedNegotiations
        {
            get { return ManagementObject["FailedNegotiations"] as uint?; }
            set { ManagementObject["FailedNegotiations"] = value; }
        }
        public uint? FailedNegotiationsPersec
        {
            get { return ManagementObject["FailedNegotiationsPersec"] as uint?; }
            set { ManagementObject["FailedNegotiationsPersec"] = value; }
        }
        public ulong? Frequency_Object
        {
            // The frequency and timestamp fields are read as ulong?, so a value boxed as any other
            // integer type comes back null rather than converted.
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public uint? IKEv1MainModeNegotiationTime
        {
            get { return ManagementObject["IKEv1MainModeNegotiationTime"] as uint?; }
            set { ManagementObject["IKEv1MainModeNegotiationTime"] = value; }
        }
        public uint? IKEv1QuickModeNegotiationTime
        {
            get { return ManagementObject["IKEv1QuickModeNegotiationTime"] as uint?; }
            set { ManagementObject["IKEv1QuickModeNegotiationTime"] = value; }
        }
        public uint? IKEv2MainModeNegotiationTime
        {
            get { return ManagementObject["IKEv2MainModeNegotiationTime"] as uint?; }
            set { ManagementObject["IKEv2MainModeNegotiationTime"] = value; }
        }
        public uint? IKEv2QuickModeNegotiationTime
        {
            get { return ManagementObject["IKEv2QuickModeNegotiationTime"] as uint?; }
            set { ManagementObject["IKEv2QuickModeNegotiationTime"] = value; }
        }
        public uint? InvalidPacketsReceivedPersec
        {
            get { return ManagementObject["InvalidPacketsReceivedPersec"] as uint?; }
            set { ManagementObject["InvalidPacketsReceivedPersec"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public uint? PacketsReceivedPersec
        {
            get { return ManagementObject["PacketsReceivedPersec"] as uint?; }
            set { ManagementObject["PacketsReceivedPersec"] = value; }
        }
        public uint? SuccessfulNegotiations
        {
            get { return ManagementObject["SuccessfulNegotiations"] as uint?; }
            set { ManagementObject["SuccessfulNegotiations"] = value; }
        }
        public uint? SuccessfulNegotiationsPersec
        {
            get { return ManagementObject["SuccessfulNegotiationsPersec"] as uint?; }
            set { ManagementObject["SuccessfulNegotiationsPersec"] = value; }
        }
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// No null check: a null obj is stored and only fails when a property is first used.
        /// </summary>
        public Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2> retval = new List<Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2>();
            // The default "." gives the path \\.\root\cimv2, the local machine; computerName srv1
            // gives \\srv1\root\cimv2.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first makes an unreachable machine or refused namespace throw here,
            // before any query runs, so the caller gets an exception rather than a partial list.
            scope.Connect();

            string wql = @"select * from Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2";
            // A null or empty filter leaves the select unfiltered; any other text is appended
            // verbatim after where, so filter Name = 'x' ends the query with where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
            {
                wql += @" where " + filter;
            }

            ObjectQuery oq = new ObjectQuery(wql);
            ManagementObjectSearcher query = new ManagementObjectSearcher(scope, oq);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20
            // means 20 minutes; it is set on the query options after Connect has run, so it cannot
            // affect that call.
            query.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Results are wrapped in the order Get yields them; with no matches the loop never
            // runs and an empty list is returned, never null.
            foreach (ManagementObject mo in query.Get())
            {
                retval.Add(new Win32_PerfFormattedData_Counters_GenericIKEv1AuthIPandIKEv2(mo));
            }

            return retval;
        }
    }
}
