/*
 * Reads instances of the WMI class KernelIdleState from Root\WMI on the local machine or a remote
 * one. GetInstances connects, queries every instance (optionally narrowed by a WQL condition) and
 * wraps each result. The eleven nullable properties then each read or assign one named value of
 * the wrapped object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class KernelIdleState
    {
        /// <summary>
        /// Holds the result object that every property below dereferences, so a null value here
        /// makes every getter and setter throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? Context
        {
            get { return ManagementObject["Context"] as uint?; }
            set { ManagementObject["Context"] = value; }
        }
        public byte? DemotePercent
        {
            // This uses byte? rather than uint?, and the cast matches only a value boxed as byte,
            // so a value of any other numeric type reads as null.
            get { return ManagementObject["DemotePercent"] as byte?; }
            set { ManagementObject["DemotePercent"] = value; }
        }
        public uint? IdleHandler
        {
            get { return ManagementObject["IdleHandler"] as uint?; }
            set { ManagementObject["IdleHandler"] = value; }
        }
        public uint? Latency
        {
            get { return ManagementObject["Latency"] as uint?; }
            set { ManagementObject["Latency"] = value; }
        }
        public uint? Power
        {
            get { return ManagementObject["Power"] as uint?; }
            set { ManagementObject["Power"] = value; }
        }
        public byte? PromotePercent
        {
            get { return ManagementObject["PromotePercent"] as byte?; }
            set { ManagementObject["PromotePercent"] = value; }
        }
        public byte? Reserved
        {
            get { return ManagementObject["Reserved"] as byte?; }
            set { ManagementObject["Reserved"] = value; }
        }
        public uint? Reserved1
        {
            get { return ManagementObject["Reserved1"] as uint?; }
            set { ManagementObject["Reserved1"] = value; }
        }
        public uint? StateFlags
        {
            get { return ManagementObject["StateFlags"] as uint?; }
            set { ManagementObject["StateFlags"] = value; }
        }
        public byte? StateType
        {
            get { return ManagementObject["StateType"] as byte?; }
            set { ManagementObject["StateType"] = value; }
        }
        public uint? TimeCheck
        {
            get { return ManagementObject["TimeCheck"] as uint?; }
            set { ManagementObject["TimeCheck"] = value; }
        }
        public KernelIdleState(ManagementObject obj) { ManagementObject = obj; }
        public static IList<KernelIdleState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<KernelIdleState> collection = new List<KernelIdleState>();
            // Connect runs before the query is built, so an unreachable machine or namespace fails
            // here with an exception, before any timeout option is set.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from KernelIdleState";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended unchanged as the WHERE clause: "StateType = 1" gives
                // "select * from KernelIdleState where StateType = 1".
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new KernelIdleState(queryObj));
            }
            // When no instance matches, this returns an empty list, not null.
            return collection;
        }
    }
}
