using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.microsoft.windows.storage
{
    ///  <summary>
    ///  Represents a class of objects for replication, primarily used for stretch partnerships.
    ///  </summary>
    ///
    ///  <remarks>
    ///  A replication group can contain multiple source or target storage objects. This class provides
    ///  a central location for configuring settings for all replications contained in a replication group.
    ///  </remarks>
    public class MSFT_ReplicationGroup
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public string FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as string; }
            set { ManagementObject["FriendlyName"] = value; }
        }

        public uint? HealthStatus
        {
            get { return ManagementObject["HealthStatus"] as uint?; }
            set { ManagementObject["HealthStatus"] = value; }
        }

        public string ObjectId
        {
            get { return ManagementObject["ObjectId"] as string; }
            set { ManagementObject["ObjectId"] = value; }
        }

        public uint?[] OperationalStatus
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); }
            set { ManagementObject["OperationalStatus"] = value; }
        }

        public string PassThroughClass
        {
            get { return ManagementObject["PassThroughClass"] as string; }
            set { ManagementObject["PassThroughClass"] = value; }
        }

        public string PassThroughIds
        {
            get { return ManagementObject["PassThroughIds"] as string; }
            set { ManagementObject["PassThroughIds"] = value; }
        }

        public string PassThroughNamespace
        {
            get { return ManagementObject["PassThroughNamespace"] as string; }
            set { ManagementObject["PassThroughNamespace"] = value; }
        }

        public string PassThroughServer
        {
            get { return ManagementObject["PassThroughServer"] as string; }
            set { ManagementObject["PassThroughServer"] = value; }
        }

        public string UniqueId
        {
            get { return ManagementObject["UniqueId"] as string; }
            set { ManagementObject["UniqueId"] = value; }
        }

        //
        // Constructors
        //

        public MSFT_ReplicationGroup(System.Management.ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        //
        // Static methods
        //

        public static IList<MSFT_ReplicationGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<MSFT_ReplicationGroup>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\Microsoft\\Windows\\Storage");
            scope.Connect();
            string wql = "select * from MSFT_ReplicationGroup";
            if (!string.IsNullOrEmpty(filter))
            {
                wql += $" where {filter}";
            }
            var query = new ObjectQuery(wql);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        collection.Add(new MSFT_ReplicationGroup(result));
                    }
                }
            }

            return collection;
        }
        //
        // Methods
        //

        // Output Class Declarations

        public class MSFT_ReplicationGroup_CreateReplicaReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Newly created replica peer.
            /// </summary>
            public MSFT_ReplicaPeer CreatedReplicaPeer
            {
                get { return ManagementBaseObject["CreatedReplicaPeer"] as MSFT_ReplicaPeer; }
                set { ManagementBaseObject["CreatedReplicaPeer"] = value; }
            }

            public string CreatedStorageJob
            {
                get { return ManagementBaseObject["CreatedStorageJob"] as string; }
                set { ManagementBaseObject["CreatedStorageJob"] = value; }
            }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_CreateReplicaReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// <para>Creates a replica and a replication relationship between the
        ///  current MSFT_ReplicationGroup and a destination MSFT_ReplicationGroup.</para>
        /// </summary>
        /// <param name="FriendlyName">
        /// <para>Friendly name of the replication relationship.</para>
        /// </param>
        /// <param name="RecoveryPointObjective">
        /// <para>Indicates the estimated amount of time in seconds between when the data on a primary
        ///  endpoint changes and when it is copied to a secondary endpoint.</para>
        /// </param>
        /// <param name="ReplicationSettings">
        /// <para>Replication settings.</para>
        /// </param>
        /// <param name="RunAsJob">
        /// <para>Indicates whether to run this operation as a job.</para>
        /// </param>
        /// <param name="SyncType">
        /// <para>Indicates whether to preset the level/partition number on the destination to the
        ///  value that is specified by the source in the case of partner existing scenario or automatic
        ///  repair scenario.</para>
        /// <para>Possible values for this parameter are:</para>
        /// <para>- 0: Default</para>
        /// <para>- _1: LevelPresetToSource</para>
        /// </param>
        /// <param name="TargetGroupObjectId">
        /// <para>ObjectId of an MSFT_ReplicationGroup representing the remote target replication</para>
        /// <para>group.</para>
        /// </param>
        /// <param name="TargetStoragePoolObjectId">
        /// <para>ObjectId of an existing storage pool on the remote provider. Storage pools are represented
        ///  by the MSFT_StoragePool object.</para>
        /// </param>
        /// <param name="TargetStorageSubsystem">
        /// <para>Target storage subsystem. An MSFT_ReplicaPeer object with the value Role=Target must
        ///  be passed in.</para>
        /// </param>
        /// <returns>
        /// <para>Value type: <b>uint32</b></para>
        /// <para>If successful, the method returns the instance of MSFT_StorageJob defining
        ///  the job instance that may be returned.</para>
        /// <para>Return code</para>
        /// <para>The return value should be 0. Values less than 0 indicate errors.</para>
        /// <para>--1 - Provider is busy.</para>
        /// <para>--2 - Invalid parameter combination.</para>
        /// </returns>
        public MSFT_ReplicationGroup_CreateReplicaReturnValue CreateReplica(string FriendlyName, uint? RecoveryPointObjective, MSFT_ReplicationSettings ReplicationSettings, bool? RunAsJob, uint? SyncType, string TargetGroupObjectId, string TargetStoragePoolObjectId, MSFT_ReplicaPeer TargetStorageSubsystem)
        {
            var inParams = ManagementObject.GetMethodParameters("CreateReplica");
            inParams["FriendlyName"] = FriendlyName;
            inParams["RecoveryPointObjective"] = RecoveryPointObjective;
            inParams["ReplicationSettings"] = ReplicationSettings;
            inParams["RunAsJob"] = RunAsJob;
            inParams["SyncType"] = SyncType;
            inParams["TargetGroupObjectId"] = TargetGroupObjectId;
            inParams["TargetStoragePoolObjectId"] = TargetStoragePoolObjectId;
            inParams["TargetStorageSubsystem"] = TargetStorageSubsystem;

            return new MSFT_ReplicationGroup_CreateReplicaReturnValue(ManagementObject.InvokeMethod("CreateReplica", inParams, null));
        }
        // Output Class Declarations

        public class MSFT_ReplicationGroup_SetReplicationRelationshipReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            public string CreatedStorageJob
            {
                get { return ManagementBaseObject["CreatedStorageJob"] as string; }
                set { ManagementBaseObject["CreatedStorageJob"] = value; }
            }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_SetReplicationRelationshipReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// <para>Sets the replication relationship that involves the owner of the method.</para>
        /// </summary>
        /// <param name="Operation">
        /// <para>Specifies the operation to proceed on specified groups.</para>
        /// <para>Possible values for this parameter are:</para>
        /// <para>- 0: Failover</para>
        /// <para>- 1: ReverseReplication</para>
        /// <para>- 2: Suspend</para>
        /// <para>- 3: Detach</para>
        /// </param>
        /// <param name="RunAsJob">
        /// <para>Indicates whether to run this operation as a job.
        ///  The only valid value currently is false.</para>
        /// </param>
        /// <param name="SourceStorageObjects">
        /// <para>Source storage objects.  With this parameter, you can specify the source storage
        ///  volumes when suspending.</para>
        /// </param>
        /// <param name="SyncPairs">
        /// <para>Indicates the synchronization direction of the specified pairs.</para>
        /// <para>Possible values for this parameter are:</para>
        /// <para>- 0: ReplicaSourceToDestination</para>
        /// <para>- 1: ReplicaDestinationToSource</para>
        /// </param>
        /// <param name="TargetGroup">
        /// <para>Target replication group. An MSFT_ReplicaPeer object with the value
        ///  Role=Target must be passed in. If this parameter is not specified, the
        ///  provider attempts to discover the replication partnerships automatically based
        ///  on source storage objects.</para>
        /// </param>
        /// <param name="TargetStorageObjects">
        /// <para>Target storage objects.  With this parameter, you can specify the target storage
        ///  volumes when suspending.</para>
        /// </param>
        /// <returns>
        /// <para>Value type: <b>uint32</b></para>
        /// <para>If successful, it resurns the instance of job defining the job instance.</para>
        /// <para>Return code</para>
        /// <para>The return value should be 0.</para>
        /// <para>Values less than 0 indicate errors.</para>
        /// <para>--1 - Provider is busy.</para>
        /// <para>--2 - Invalid parameter combination.</para>
        /// </returns>
        public MSFT_ReplicationGroup_SetReplicationRelationshipReturnValue SetReplicationRelationship(uint? Operation, bool? RunAsJob, MSFT_StorageObject[][] SourceStorageObjects, MSFT_Synchronized[][] SyncPairs, MSFT_ReplicaPeer TargetGroup, MSFT_StorageObject[][] TargetStorageObjects)
        {
            var inParams = ManagementObject.GetMethodParameters("SetReplicationRelationship");
            inParams["Operation"] = Operation;
            inParams["RunAsJob"] = RunAsJob;
            inParams["SourceStorageObjects"] = SourceStorageObjects;
            inParams["SyncPairs"] = SyncPairs;
            inParams["TargetGroup"] = TargetGroup;
            inParams["TargetStorageObjects"] = TargetStorageObjects;

            return new MSFT_ReplicationGroup_SetReplicationRelationshipReturnValue(ManagementObject.InvokeMethod("SetReplicationRelationship", inParams, null));
        }
        // Output Class Declarations

        public class MSFT_ReplicationGroup_SetReplicationSettingsReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_SetReplicationSettingsReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// <para>Configures settings for all replicas in a replication group.</para>
        /// </summary>
        /// <param name="ReplicationSettings">
        /// <para>Replication settings.</para>
        /// </param>
        /// <returns>
        /// <para>Value type: <b>uint32</b></para>
        /// <para>If successful, returns no data. Upon failure, save the extended status and use during failure analysis.</para>
        /// <para>Return code</para>
        /// <para>The return value should be 0.</para>
        /// <para>Values less than 0 indicate errors.</para>
        /// <para>--1 - Provider is busy.</para>
        /// <para>--2 - Invalid parameter combination.</para>
        /// </returns>
        public MSFT_ReplicationGroup_SetReplicationSettingsReturnValue SetReplicationSettings(MSFT_ReplicationSettings ReplicationSettings)
        {
            var inParams = ManagementObject.GetMethodParameters("SetReplicationSettings");
            inParams["ReplicationSettings"] = ReplicationSettings;

            return new MSFT_ReplicationGroup_SetReplicationSettingsReturnValue(ManagementObject.InvokeMethod("SetReplicationSettings", inParams, null));
        }
        // Output Class Declarations

        public class MSFT_ReplicationGroup_GetReplicationSettingsReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// Inquired replication settings for all replicas.
            /// </summary>
            public MSFT_ReplicationSettings ReplicationSettings
            {
                get { return ManagementBaseObject["ReplicationSettings"] as MSFT_ReplicationSettings; }
                set { ManagementBaseObject["ReplicationSettings"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_GetReplicationSettingsReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// <para>Returns replication settings for all replicas in the replication group.
        ///  This method does not return information about each replica in the group.
        ///  To get information about each replica, use the Msft_Replica class instead.</para>
        /// </summary>
        /// <returns>
        /// <para>Value type: <b>uint32</b></para>
        /// <para>If successful, returns the settings.</para>
        /// <para>Return code</para>
        /// <para>The return value should be 0.</para>
        /// <para>Values less than 0 indicate errors.</para>
        /// <para>--1 - Provider is busy.</para>
        /// <para>--2 - Invalid parameter combination.</para>
        /// </returns>
        public MSFT_ReplicationGroup_GetReplicationSettingsReturnValue GetReplicationSettings()
        {
            var inParams = ManagementObject.GetMethodParameters("GetReplicationSettings");

            return new MSFT_ReplicationGroup_GetReplicationSettingsReturnValue(ManagementObject.InvokeMethod("GetReplicationSettings", inParams, null));
        }
        // Output Class Declarations

        public class MSFT_ReplicationGroup_AddMemberReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_AddMemberReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Adds a member to the group. All members of a replication group are associated.
        /// </summary>
        /// <param name="StorageObjects">
        /// <para>Storage objects(MSFT_StorageObject) to be added to the replication group.</para>
        /// </param>
        /// <returns>
        /// <para>Value type: <b>uint32</b></para>
        /// <para>Return code</para>
        /// <para>The return value should be 0.</para>
        /// <para>Values less than 0 indicate errors.</para>
        /// <para>--1 - Provider is busy.</para>
        /// <para>--2 - Invalid parameter combination.</para>
        /// </returns>
        public MSFT_ReplicationGroup_AddMemberReturnValue AddMember(MSFT_StorageObject[][] StorageObjects)
        {
            var inParams = ManagementObject.GetMethodParameters("AddMember");
            inParams["StorageObjects"] = StorageObjects;

            return new MSFT_ReplicationGroup_AddMemberReturnValue(ManagementObject.InvokeMethod("AddMember", inParams, null));
        }
        // Output Class Declarations

        public class MSFT_ReplicationGroup_RemoveMemberReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_RemoveMemberReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Removes a member from the group.
        /// </summary>
        /// <param name="StorageObjects">
        /// <para>Storage objects(MSFT_StorageObject) to be removed from the replication group.</para>
        /// </param>
        /// <returns>
        /// <para>Value type: <b>uint32</b></para>
        /// <para>Return code</para>
        /// <para>The return value should be 0.</para>
        /// <para>Values less than 0 indicate errors.</para>
        /// <para>--1 - Provider is busy.</para>
        /// <para>--2 - Invalid parameter combination.</para>
        /// </returns>
        public MSFT_ReplicationGroup_RemoveMemberReturnValue RemoveMember(MSFT_StorageObject[][] StorageObjects)
        {
            var inParams = ManagementObject.GetMethodParameters("RemoveMember");
            inParams["StorageObjects"] = StorageObjects;

            return new MSFT_ReplicationGroup_RemoveMemberReturnValue(ManagementObject.InvokeMethod("RemoveMember", inParams, null));
        }
        // Output Class Declarations

        public class MSFT_ReplicationGroup_SetFriendlyNameReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_SetFriendlyNameReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Update friendly name of the group.
        /// </summary>
        /// <param name="FriendlyName">
        /// <para>New friendly name.</para>
        /// </param>
        /// <returns>
        /// <para>Value type: <b>uint32</b></para>
        /// <para>Return code</para>
        /// <para>The return value should be 0.</para>
        /// <para>Values less than 0 indicate errors.</para>
        /// <para>--1 - Provider is busy.</para>
        /// <para>--2 - Invalid parameter combination.</para>
        /// </returns>
        public MSFT_ReplicationGroup_SetFriendlyNameReturnValue SetFriendlyName(string FriendlyName)
        {
            var inParams = ManagementObject.GetMethodParameters("SetFriendlyName");
            inParams["FriendlyName"] = FriendlyName;

            return new MSFT_ReplicationGroup_SetFriendlyNameReturnValue(ManagementObject.InvokeMethod("SetFriendlyName", inParams, null));
        }
        // Output Class Declarations

        public class MSFT_ReplicationGroup_DeleteObjectReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Extended Status of the method.
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            /// <summary>
            /// <para>Indicates whether the method succeeded, otherwise indicates failure.</para>
            /// </summary>
            public uint? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_ReplicationGroup_DeleteObjectReturnValue(System.Management.ManagementBaseObject obj) : base()
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Deletes the group.
        /// </summary>
        public MSFT_ReplicationGroup_DeleteObjectReturnValue DeleteObject()
        {
            var inParams = ManagementObject.GetMethodParameters("DeleteObject");

            return new MSFT_ReplicationGroup_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", inParams, null));
        }
    }
}
