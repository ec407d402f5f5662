/*
 * Exposes MSFT_ReplicationGroupToReplicaPeer instances from the storage WMI namespace as typed
 * objects. GetInstances opens a scope on the chosen machine, builds a select query with an
 * optional condition and wraps each result. The properties then pass every get and set straight to
 * the wrapped ManagementObject by field name. Consistency fields sit beside the copy and sync
 * fields, and SyncTime is read by parsing the stored DMTF text into a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_ReplicationGroupToReplicaPeer
    {
        /// <summary>
        /// This is public and settable, so a caller can swap in another instance and every property
        /// will then use it. A null value makes each property throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Because of the as-cast, this reads null when the field is missing or holds anything
        /// other than a boxed UInt32.
        /// </summary>
        public Nullable<UInt32> ConsistencyState { get { return ManagementObject["ConsistencyState"] as Nullable<UInt32>; } set { ManagementObject["ConsistencyState"] = value; } }

        public Nullable<UInt32> ConsistencyType { get { return ManagementObject["ConsistencyType"] as Nullable<UInt32>; } set { ManagementObject["ConsistencyType"] = value; } }

        public Nullable<UInt32> CopyMethodology { get { return ManagementObject["CopyMethodology"] as Nullable<UInt32>; } set { ManagementObject["CopyMethodology"] = value; } }

        public Nullable<UInt32> CopyPriority { get { return ManagementObject["CopyPriority"] as Nullable<UInt32>; } set { ManagementObject["CopyPriority"] = value; } }

        public Nullable<UInt32> CopyState { get { return ManagementObject["CopyState"] as Nullable<UInt32>; } set { ManagementObject["CopyState"] = value; } }

        public Nullable<UInt32> CopyType { get { return ManagementObject["CopyType"] as Nullable<UInt32>; } set { ManagementObject["CopyType"] = value; } }

        public Nullable<UInt32> PercentSynced { get { return ManagementObject["PercentSynced"] as Nullable<UInt32>; } set { ManagementObject["PercentSynced"] = value; } }

        public Nullable<UInt32> ProgressStatus { get { return ManagementObject["ProgressStatus"] as Nullable<UInt32>; } set { ManagementObject["ProgressStatus"] = value; } }

        public Nullable<UInt32> RecoveryPointObjective { get { return ManagementObject["RecoveryPointObjective"] as Nullable<UInt32>; } set { ManagementObject["RecoveryPointObjective"] = value; } }

        public string ReplicaPeer { get { return ManagementObject["ReplicaPeer"] as string; } set { ManagementObject["ReplicaPeer"] = value; } }

        public string ReplicationGroup { get { return ManagementObject["ReplicationGroup"] as string; } set { ManagementObject["ReplicationGroup"] = value; } }

        public Nullable<UInt32> ReplicaType { get { return ManagementObject["ReplicaType"] as Nullable<UInt32>; } set { ManagementObject["ReplicaType"] = value; } }

        public Nullable<UInt32> RequestedCopyState { get { return ManagementObject["RequestedCopyState"] as Nullable<UInt32>; } set { ManagementObject["RequestedCopyState"] = value; } }

        public Nullable<Boolean> SyncMaintained { get { return ManagementObject["SyncMaintained"] as Nullable<Boolean>; } set { ManagementObject["SyncMaintained"] = value; } }

        public Nullable<UInt32> SyncMode { get { return ManagementObject["SyncMode"] as Nullable<UInt32>; } set { ManagementObject["SyncMode"] = value; } }

        public Nullable<UInt32> SyncState { get { return ManagementObject["SyncState"] as Nullable<UInt32>; } set { ManagementObject["SyncState"] = value; } }

        /// <summary>
        /// The getter parses a non-null field as DMTF text into a DateTime. A null field returns
        /// null without calling the converter.
        /// </summary>
        public Nullable<DateTime> SyncTime { get { if (ManagementObject["SyncTime"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["SyncTime"] as String); } else { return null; } } set { ManagementObject["SyncTime"] = value; } }

        public Nullable<UInt32> SyncType { get { return ManagementObject["SyncType"] as Nullable<UInt32>; } set { ManagementObject["SyncType"] = value; } }

        public MSFT_ReplicationGroupToReplicaPeer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs one WQL query against the given machine and returns a new list with one wrapper per
        /// result. The machine is "." (the local one) by default, and no matches give an empty
        /// list, not null.
        /// </summary>
        public static IList<MSFT_ReplicationGroupToReplicaPeer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var outList = new List<MSFT_ReplicationGroupToReplicaPeer>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            var queryBuilder = new System.Text.StringBuilder();
            queryBuilder.Append("select * from MSFT_ReplicationGroupToReplicaPeer");
            // IsNullOrEmpty treats null and "" alike, so both select every instance. A non-empty
            // filter is appended after " where " exactly as written.
            if (!String.IsNullOrEmpty(filter))
                queryBuilder.Append(@" where " + filter);
            var query = new ObjectQuery(queryBuilder.ToString());

            var searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan constructor takes hours, minutes, seconds, so connectTimeout is read as
            // minutes and the default 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var data = searcher.Get();
            // Each item is wrapped by reference as it is enumerated, so the wrappers read live
            // values from these objects.
            foreach (ManagementObject disk in data)
            {
                outList.Add(new MSFT_ReplicationGroupToReplicaPeer(disk));
            }

            return outList;
        }
    }
}
