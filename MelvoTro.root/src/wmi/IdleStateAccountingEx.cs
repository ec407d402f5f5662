using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>IdleStateAccountingEx</para>
    /// <para>The IdleStateAccountingEx class provides access to accounting of IdleStateAccountingData structures provided by a processor.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class IdleStateAccountingEx
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>FailedTransitions</para>
        /// <para>The number of idle state transitions to a deeper idle state that failed to due to a timeout while waiting for the processor to attain the new state.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> FailedTransitions
        {
            get { return ManagementObject["FailedTransitions"] as System.Nullable<uint>; }
            set { ManagementObject["FailedTransitions"] = value; }
        }
        
        /// <summary>
        /// <para>IdleTimeBuckets</para>
        /// <para>An array that accounts for idle times that occurred. The array index is determined by the idle duration. Each array entry corresponds to the number of times an idle state was entered for a time of that duration.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public object[] IdleTimeBuckets
        {
            get { return ManagementObject["IdleTimeBuckets"] as object[]; }
            set { ManagementObject["IdleTimeBuckets"] = value; }
        }
        
        /// <summary>
        /// <para>IdleTransitions</para>
        /// <para>The number of idle state transitions to a deeper idle state that occurred while the processor was in this idle state.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> IdleTransitions
        {
            get { return ManagementObject["IdleTransitions"] as System.Nullable<uint>; }
            set { ManagementObject["IdleTransitions"] = value; }
        }
        
        /// <summary>
        /// <para>InvalidBucketIndex</para>
        /// <para>The number of times an idle duration was outside the range accounted for by the IdleTimeBuckets array.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> InvalidBucketIndex
        {
            get { return ManagementObject["InvalidBucketIndex"] as System.Nullable<uint>; }
            set { ManagementObject["InvalidBucketIndex"] = value; }
        }
        
        /// <summary>
        /// <para>MaxTimeUs</para>
        /// <para>The longest idle duration that was accounted for in the IdleTimeBuckets array.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> MaxTimeUs
        {
            get { return ManagementObject["MaxTimeUs"] as System.Nullable<uint>; }
            set { ManagementObject["MaxTimeUs"] = value; }
        }
        
        /// <summary>
        /// <para>MinTimeUs</para>
        /// <para>The shortest idle duration that was accounted for in the IdleTimeBuckets array.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> MinTimeUs
        {
            get { return ManagementObject["MinTimeUs"] as System.Nullable<uint>; }
            set { ManagementObject["MinTimeUs"] = value; }
        }
        
        /// <summary>
        /// <para>TotalTime</para>
        /// <para>The total duration of all idle periods that ended while the processor was in this state.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<ulong> TotalTime
        {
            get { return ManagementObject["TotalTime"] as System.Nullable<ulong>; }
            set { ManagementObject["TotalTime"] = value; }
        }
        public IdleStateAccountingEx(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<IdleStateAccountingEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<IdleStateAccountingEx> listOfInstances = new System.Collections.Generic.List<IdleStateAccountingEx>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from IdleStateAccountingEx" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new IdleStateAccountingEx(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
