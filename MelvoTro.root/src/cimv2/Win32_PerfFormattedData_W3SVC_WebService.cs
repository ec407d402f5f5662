/*
 * Wraps one instance of the WMI class Win32_PerfFormattedData_W3SVC_WebService and exposes each
 * counter as a typed property. Each property reads and writes the wrapped ManagementObject by its
 * WMI property name. The static GetInstances method connects to root\cimv2 on a given machine,
 * selects every instance of that class, optionally narrowed by a WQL condition, and wraps each
 * result. The wrapper keeps no state beyond the ManagementObject reference, so reads return
 * whatever values that object held when the query filled it. Setters change only that in-memory
 * object, and nothing in this class writes changes back to WMI.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Instances come either from GetInstances or from any ManagementObject handed to the
    /// constructor. The class never checks that the object really belongs to this WMI class, so a
    /// mismatched object only fails when one of its missing properties is accessed.
    /// </summary>
    public class Win32_PerfFormattedData_W3SVC_WebService
    {
        /// <summary>
        /// Backing object for every property below. Replacing it redirects all later reads and
        /// writes, and leaving it null makes every property access throw a NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// The getter uses an 'as uint?' cast. A null WMI value therefore comes back as null
        /// instead of throwing, and a value boxed as any other type, such as a ulong, also reads as
        /// null rather than raising a cast error.
        /// </summary>
        public uint? AnonymousUsersPersec
        {
            get => ManagementObject["AnonymousUsersPersec"] as uint?;
            // Assigning null stores a null property value. A non-null value is boxed as uint and
            // stored in the local object only; this class never calls Put to commit it.
            set => ManagementObject["AnonymousUsersPersec"] = value;
        }
        
        /// <summary>
        /// The byte counters here and further down are read as ulong?. The as-cast only succeeds
        /// when the boxed value is exactly a ulong, so changing one of these to uint? would make it
        /// read null whenever WMI supplies a 64-bit value.
        /// </summary>
        public ulong? BytesReceivedPersec
        {
            get => ManagementObject["BytesReceivedPersec"] as ulong?;
            set => ManagementObject["BytesReceivedPersec"] = value;
        }
        
        public ulong? BytesSentPersec
        {
            get => ManagementObject["BytesSentPersec"] as ulong?;
            set => ManagementObject["BytesSentPersec"] = value;
        }
        
        public ulong? BytesTotalPersec
        {
            get => ManagementObject["BytesTotalPersec"] as ulong?;
            set => ManagementObject["BytesTotalPersec"] = value;
        }
        
        /// <summary>
        /// String properties use a reference-type as-cast, so a missing value, or one that is not a
        /// string, yields null rather than an exception.
        /// </summary>
        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }
        
        public uint? CGIRequestsPersec
        {
            get => ManagementObject["CGIRequestsPersec"] as uint?;
            set => ManagementObject["CGIRequestsPersec"] = value;
        }
        
        public uint? ConnectionAttemptsPersec
        {
            get => ManagementObject["ConnectionAttemptsPersec"] as uint?;
            set => ManagementObject["ConnectionAttemptsPersec"] = value;
        }
        
        public uint? CopyRequestsPersec
        {
            get => ManagementObject["CopyRequestsPersec"] as uint?;
            set => ManagementObject["CopyRequestsPersec"] = value;
        }
        
        /// <summary>
        /// Counters prefixed Current and Maximum are read exactly like the per-second ones. The
        /// wrapper does no arithmetic, so any relation between a current value and its maximum is
        /// whatever WMI reported in the snapshot.
        /// </summary>
        public uint? CurrentAnonymousUsers
        {
            get => ManagementObject["CurrentAnonymousUsers"] as uint?;
            set => ManagementObject["CurrentAnonymousUsers"] = value;
        }
        
        public uint? CurrentBlockedAsyncIORequests
        {
            get => ManagementObject["CurrentBlockedAsyncIORequests"] as uint?;
            set => ManagementObject["CurrentBlockedAsyncIORequests"] = value;
        }
        
        /// <summary>
        /// The indexer key, not the C# property name, selects the WMI property. A key that matches
        /// no property of the class makes the ManagementObject indexer throw a ManagementException
        /// on both read and write, so keys must match the WMI names exactly.
        /// </summary>
        public uint? Currentblockedbandwidthbytes
        {
            get => ManagementObject["Currentblockedbandwidthbytes"] as uint?;
            set => ManagementObject["Currentblockedbandwidthbytes"] = value;
        }
        
        public uint? CurrentCALcountforauthenticatedusers
        {
            get => ManagementObject["CurrentCALcountforauthenticatedusers"] as uint?;
            set => ManagementObject["CurrentCALcountforauthenticatedusers"] = value;
        }
        
        public uint? CurrentCALcountforSSLconnections
        {
            get => ManagementObject["CurrentCALcountforSSLconnections"] as uint?;
            set => ManagementObject["CurrentCALcountforSSLconnections"] = value;
        }
        
        public uint? CurrentCGIRequests
        {
            get => ManagementObject["CurrentCGIRequests"] as uint?;
            set => ManagementObject["CurrentCGIRequests"] = value;
        }
        
        public uint? CurrentConnections
        {
            get => ManagementObject["CurrentConnections"] as uint?;
            set => ManagementObject["CurrentConnections"] = value;
        }
        
        public uint? CurrentISAPIExtensionRequests
        {
            get => ManagementObject["CurrentISAPIExtensionRequests"] as uint?;
            set => ManagementObject["CurrentISAPIExtensionRequests"] = value;
        }
        
        public uint? CurrentNonAnonymousUsers
        {
            get => ManagementObject["CurrentNonAnonymousUsers"] as uint?;
            set => ManagementObject["CurrentNonAnonymousUsers"] = value;
        }
        
        public uint? DeleteRequestsPersec
        {
            get => ManagementObject["DeleteRequestsPersec"] as uint?;
            set => ManagementObject["DeleteRequestsPersec"] = value;
        }
        
        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }
        
        public uint? FilesPersec
        {
            get => ManagementObject["FilesPersec"] as uint?;
            set => ManagementObject["FilesPersec"] = value;
        }
        
        public uint? FilesReceivedPersec
        {
            get => ManagementObject["FilesReceivedPersec"] as uint?;
            set => ManagementObject["FilesReceivedPersec"] = value;
        }
        
        public uint? FilesSentPersec
        {
            get => ManagementObject["FilesSentPersec"] as uint?;
            set => ManagementObject["FilesSentPersec"] = value;
        }
        
        /// <summary>
        /// In this formatted class WMI delivers the Persec values already computed, so the
        /// Frequency and Timestamp pairs are only needed to tell when a sample was taken. For
        /// example, Timestamp_PerfTime divided by Frequency_PerfTime gives that moment in seconds
        /// of the performance clock.
        /// </summary>
        public ulong? Frequency_Object
        {
            get => ManagementObject["Frequency_Object"] as ulong?;
            set => ManagementObject["Frequency_Object"] = value;
        }
        
        public ulong? Frequency_PerfTime
        {
            get => ManagementObject["Frequency_PerfTime"] as ulong?;
            set => ManagementObject["Frequency_PerfTime"] = value;
        }
        
        public ulong? Frequency_Sys100NS
        {
            get => ManagementObject["Frequency_Sys100NS"] as ulong?;
            set => ManagementObject["Frequency_Sys100NS"] = value;
        }
        
        public uint? GetRequestsPersec
        {
            get => ManagementObject["GetRequestsPersec"] as uint?;
            set => ManagementObject["GetRequestsPersec"] = value;
        }
        
        public uint? HeadRequestsPersec
        {
            get => ManagementObject["HeadRequestsPersec"] as uint?;
            set => ManagementObject["HeadRequestsPersec"] = value;
        }
        
        public uint? ISAPIExtensionRequestsPersec
        {
            get => ManagementObject["ISAPIExtensionRequestsPersec"] as uint?;
            set => ManagementObject["ISAPIExtensionRequestsPersec"] = value;
        }
        
        public uint? LockedErrorsPersec
        {
            get => ManagementObject["LockedErrorsPersec"] as uint?;
            set => ManagementObject["LockedErrorsPersec"] = value;
        }
        
        public uint? LockRequestsPersec
        {
            get => ManagementObject["LockRequestsPersec"] as uint?;
            set => ManagementObject["LockRequestsPersec"] = value;
        }
        
        public uint? LogonAttemptsPersec
        {
            get => ManagementObject["LogonAttemptsPersec"] as uint?;
            set => ManagementObject["LogonAttemptsPersec"] = value;
        }
        
        public uint? MaximumAnonymousUsers
        {
            get => ManagementObject["MaximumAnonymousUsers"] as uint?;
            set => ManagementObject["MaximumAnonymousUsers"] = value;
        }
        
        public uint? MaximumCALcountforauthenticatedusers
        {
            get => ManagementObject["MaximumCALcountforauthenticatedusers"] as uint?;
            set => ManagementObject["MaximumCALcountforauthenticatedusers"] = value;
        }
        
        public uint? MaximumCALcountforSSLconnections
        {
            get => ManagementObject["MaximumCALcountforSSLconnections"] as uint?;
            set => ManagementObject["MaximumCALcountforSSLconnections"] = value;
        }
        
        public uint? MaximumCGIRequests
        {
            get => ManagementObject["MaximumCGIRequests"] as uint?;
            set => ManagementObject["MaximumCGIRequests"] = value;
        }
        
        public uint? MaximumConnections
        {
            get => ManagementObject["MaximumConnections"] as uint?;
            set => ManagementObject["MaximumConnections"] = value;
        }
        
        public uint? MaximumISAPIExtensionRequests
        {
            get => ManagementObject["MaximumISAPIExtensionRequests"] as uint?;
            set => ManagementObject["MaximumISAPIExtensionRequests"] = value;
        }
        
        public uint? MaximumNonAnonymousUsers
        {
            get => ManagementObject["MaximumNonAnonymousUsers"] as uint?;
            set => ManagementObject["MaximumNonAnonymousUsers"] = value;
        }
        
        public uint? MeasuredAsyncIOBandwidthUsage
        {
            get => ManagementObject["MeasuredAsyncIOBandwidthUsage"] as uint?;
            set => ManagementObject["MeasuredAsyncIOBandwidthUsage"] = value;
        }
        
        public uint? MkcolRequestsPersec
        {
            get => ManagementObject["MkcolRequestsPersec"] as uint?;
            set => ManagementObject["MkcolRequestsPersec"] = value;
        }
        
        public uint? MoveRequestsPersec
        {
            get => ManagementObject["MoveRequestsPersec"] as uint?;
            set => ManagementObject["MoveRequestsPersec"] = value;
        }
        
        /// <summary>
        /// Name is read as a string like Caption and Description. It is the value a condition such
        /// as Name = 'site1' compares against when passed as the filter to GetInstances.
        /// </summary>
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }
        
        public uint? NonAnonymousUsersPersec
        {
            get => ManagementObject["NonAnonymousUsersPersec"] as uint?;
            set => ManagementObject["NonAnonymousUsersPersec"] = value;
        }
        
        public uint? NotFoundErrorsPersec
        {
            get => ManagementObject["NotFoundErrorsPersec"] as uint?;
            set => ManagementObject["NotFoundErrorsPersec"] = value;
        }
        
        public uint? OptionsRequestsPersec
        {
            get => ManagementObject["OptionsRequestsPersec"] as uint?;
            set => ManagementObject["OptionsRequestsPersec"] = value;
        }
        
        public uint? OtherRequestMethodsPersec
        {
            get => ManagementObject["OtherRequestMethodsPersec"] as uint?;
            set => ManagementObject["OtherRequestMethodsPersec"] = value;
        }
        
        public uint? PostRequestsPersec
        {
            get => ManagementObject["PostRequestsPersec"] as uint?;
            set => ManagementObject["PostRequestsPersec"] = value;
        }
        
        public uint? PropfindRequestsPersec
        {
            get => ManagementObject["PropfindRequestsPersec"] as uint?;
            set => ManagementObject["PropfindRequestsPersec"] = value;
        }
        
        public uint? ProppatchRequestsPersec
        {
            get => ManagementObject["ProppatchRequestsPersec"] as uint?;
            set => ManagementObject["ProppatchRequestsPersec"] = value;
        }
        
        public uint? PutRequestsPersec
        {
            get => ManagementObject["PutRequestsPersec"] as uint?;
            set => ManagementObject["PutRequestsPersec"] = value;
        }
        
        public uint? SearchRequestsPersec
        {
            get => ManagementObject["SearchRequestsPersec"] as uint?;
            set => ManagementObject["SearchRequestsPersec"] = value;
        }
        
        public uint? ServiceUptime
        {
            get => ManagementObject["ServiceUptime"] as uint?;
            set => ManagementObject["ServiceUptime"] = value;
        }
        
        /// <summary>
        /// Each Timestamp value pairs with the Frequency value of the same suffix. Mixing suffixes,
        /// such as Timestamp_Object with Frequency_PerfTime, gives a time in the wrong units.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get => ManagementObject["Timestamp_Object"] as ulong?;
            set => ManagementObject["Timestamp_Object"] = value;
        }
        
        public ulong? Timestamp_PerfTime
        {
            get => ManagementObject["Timestamp_PerfTime"] as ulong?;
            set => ManagementObject["Timestamp_PerfTime"] = value;
        }
        
        public ulong? Timestamp_Sys100NS
        {
            get => ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set => ManagementObject["Timestamp_Sys100NS"] = value;
        }
        
        public uint? TotalAllowedAsyncIORequests
        {
            get => ManagementObject["TotalAllowedAsyncIORequests"] as uint?;
            set => ManagementObject["TotalAllowedAsyncIORequests"] = value;
        }
        
        public uint? TotalAnonymousUsers
        {
            get => ManagementObject["TotalAnonymousUsers"] as uint?;
            set => ManagementObject["TotalAnonymousUsers"] = value;
        }
        
        public uint? TotalBlockedAsyncIORequests
        {
            get => ManagementObject["TotalBlockedAsyncIORequests"] as uint?;
            set => ManagementObject["TotalBlockedAsyncIORequests"] = value;
        }
        
        public uint? Totalblockedbandwidthbytes
        {
            get => ManagementObject["Totalblockedbandwidthbytes"] as uint?;
            set => ManagementObject["Totalblockedbandwidthbytes"] = value;
        }
        
        /// <summary>
        /// The total byte counters are ulong? like the per-second byte counters. The total request
        /// and file counters below stay uint?, so they can read at most 4,294,967,295.
        /// </summary>
        public ulong? TotalBytesReceived
        {
            get => ManagementObject["TotalBytesReceived"] as ulong?;
            set => ManagementObject["TotalBytesReceived"] = value;
        }
        
        public ulong? TotalBytesSent
        {
            get => ManagementObject["TotalBytesSent"] as ulong?;
            set => ManagementObject["TotalBytesSent"] = value;
        }
        
        public ulong? TotalBytesTransferred
        {
            get => ManagementObject["TotalBytesTransferred"] as ulong?;
            set => ManagementObject["TotalBytesTransferred"] = value;
        }
        
        public uint? TotalCGIRequests
        {
            get => ManagementObject["TotalCGIRequests"] as uint?;
            set => ManagementObject["TotalCGIRequests"] = value;
        }
        
        public uint? TotalConnectionAttemptsallinstances
        {
            get => ManagementObject["TotalConnectionAttemptsallinstances"] as uint?;
            set => ManagementObject["TotalConnectionAttemptsallinstances"] = value;
        }
        
        public uint? TotalCopyRequests
        {
            get => ManagementObject["TotalCopyRequests"] as uint?;
            set => ManagementObject["TotalCopyRequests"] = value;
        }
        
        public uint? TotalcountoffailedCALrequestsforauthenticatedusers
        {
            get => ManagementObject["TotalcountoffailedCALrequestsforauthenticatedusers"] as uint?;
            set => ManagementObject["TotalcountoffailedCALrequestsforauthenticatedusers"] = value;
        }
        
        public uint? TotalcountoffailedCALrequestsforSSLconnections
        {
            get => ManagementObject["TotalcountoffailedCALrequestsforSSLconnections"] as uint?;
            set => ManagementObject["TotalcountoffailedCALrequestsforSSLconnections"] = value;
        }
        
        public uint? TotalDeleteRequests
        {
            get => ManagementObject["TotalDeleteRequests"] as uint?;
            set => ManagementObject["TotalDeleteRequests"] = value;
        }
        
        public uint? TotalFilesReceived
        {
            get => ManagementObject["TotalFilesReceived"] as uint?;
            set => ManagementObject["TotalFilesReceived"] = value;
        }
        
        public uint? TotalFilesSent
        {
            get => ManagementObject["TotalFilesSent"] as uint?;
            set => ManagementObject["TotalFilesSent"] = value;
        }
        
        public uint? TotalFilesTransferred
        {
            get => ManagementObject["TotalFilesTransferred"] as uint?;
            set => ManagementObject["TotalFilesTransferred"] = value;
        }
        
        public uint? TotalGetRequests
        {
            get => ManagementObject["TotalGetRequests"] as uint?;
            set => ManagementObject["TotalGetRequests"] = value;
        }
        
        public uint? TotalHeadRequests
        {
            get => ManagementObject["TotalHeadRequests"] as uint?;
            set => ManagementObject["TotalHeadRequests"] = value;
        }
        
        public uint? TotalISAPIExtensionRequests
        {
            get => ManagementObject["TotalISAPIExtensionRequests"] as uint?;
            set => ManagementObject["TotalISAPIExtensionRequests"] = value;
        }
        
        public uint? TotalLockedErrors
        {
            get => ManagementObject["TotalLockedErrors"] as uint?;
            set => ManagementObject["TotalLockedErrors"] = value;
        }
        
        public uint? TotalLockRequests
        {
            get => ManagementObject["TotalLockRequests"] as uint?;
            set => ManagementObject["TotalLockRequests"] = value;
        }
        
        public uint? TotalLogonAttempts
        {
            get => ManagementObject["TotalLogonAttempts"] as uint?;
            set => ManagementObject["TotalLogonAttempts"] = value;
        }
        
        public uint? TotalMethodRequests
        {
            get => ManagementObject["TotalMethodRequests"] as uint?;
            set => ManagementObject["TotalMethodRequests"] = value;
        }
        
        public uint? TotalMethodRequestsPersec
        {
            get => ManagementObject["TotalMethodRequestsPersec"] as uint?;
            set => ManagementObject["TotalMethodRequestsPersec"] = value;
        }
        
        public uint? TotalMkcolRequests
        {
            get => ManagementObject["TotalMkcolRequests"] as uint?;
            set => ManagementObject["TotalMkcolRequests"] = value;
        }
        
        public uint? TotalMoveRequests
        {
            get => ManagementObject["TotalMoveRequests"] as uint?;
            set => ManagementObject["TotalMoveRequests"] = value;
        }
        
        public uint? TotalNonAnonymousUsers
        {
            get => ManagementObject["TotalNonAnonymousUsers"] as uint?;
            set => ManagementObject["TotalNonAnonymousUsers"] = value;
        }
        
        public uint? TotalNotFoundErrors
        {
            get => ManagementObject["TotalNotFoundErrors"] as uint?;
            set => ManagementObject["TotalNotFoundErrors"] = value;
        }
        
        public uint? TotalOptionsRequests
        {
            get => ManagementObject["TotalOptionsRequests"] as uint?;
            set => ManagementObject["TotalOptionsRequests"] = value;
        }
        
        public uint? TotalOtherRequestMethods
        {
            get => ManagementObject["TotalOtherRequestMethods"] as uint?;
            set => ManagementObject["TotalOtherRequestMethods"] = value;
        }
        
        public uint? TotalPostRequests
        {
            get => ManagementObject["TotalPostRequests"] as uint?;
            set => ManagementObject["TotalPostRequests"] = value;
        }
        
        public uint? TotalPropfindRequests
        {
            get => ManagementObject["TotalPropfindRequests"] as uint?;
            set => ManagementObject["TotalPropfindRequests"] = value;
        }
        
        public uint? TotalProppatchRequests
        {
            get => ManagementObject["TotalProppatchRequests"] as uint?;
            set => ManagementObject["TotalProppatchRequests"] = value;
        }
        
        public uint? TotalPutRequests
        {
            get => ManagementObject["TotalPutRequests"] as uint?;
            set => ManagementObject["TotalPutRequests"] = value;
        }
        
        public uint? TotalRejectedAsyncIORequests
        {
            get => ManagementObject["TotalRejectedAsyncIORequests"] as uint?;
            set => ManagementObject["TotalRejectedAsyncIORequests"] = value;
        }
        
        public uint? TotalSearchRequests
        {
            get => ManagementObject["TotalSearchRequests"] as uint?;
            set => ManagementObject["TotalSearchRequests"] = value;
        }
        
        public uint? TotalTraceRequests
        {
            get => ManagementObject["TotalTraceRequests"] as uint?;
            set => ManagementObject["TotalTraceRequests"] = value;
        }
        
        public uint? TotalUnlockRequests
        {
            get => ManagementObject["TotalUnlockRequests"] as uint?;
            set => ManagementObject["TotalUnlockRequests"] = value;
        }
        
        public uint? TraceRequestsPersec
        {
            get => ManagementObject["TraceRequestsPersec"] as uint?;
            set => ManagementObject["TraceRequestsPersec"] = value;
        }
        
        /// <summary>
        /// Last counter property. Every property in this class follows the same get/set pattern, so
        /// adding one means copying it with the exact WMI property name and the type WMI boxes the
        /// value as.
        /// </summary>
        public uint? UnlockRequestsPersec
        {
            get => ManagementObject["UnlockRequestsPersec"] as uint?;
            set => ManagementObject["UnlockRequestsPersec"] = value;
        }
        
        /// <summary>
        /// Stores the reference without validation or copying. The caller and the wrapper share one
        /// ManagementObject, so a change made through either is visible to the other.
        /// </summary>
        public Win32_PerfFormattedData_W3SVC_WebService(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a new list, which is empty when nothing matches. A computerName of '.' addresses
        /// the local machine, and any other value is placed after the leading backslashes; for
        /// example, 'srv1' gives the scope path \\srv1\root\cimv2.
        /// </summary>
        public static IList<Win32_PerfFormattedData_W3SVC_WebService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_PerfFormattedData_W3SVC_WebService>();
            
            // Both the machine name and the namespace are fixed into this one path, so the query
            // below can only reach classes in root\cimv2.
            var ms = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connect is called explicitly, so an unreachable machine or namespace fails here with
            // an exception before any query runs. The connectTimeout argument does not bound this
            // call.
            ms.Connect();
            
            string queryText = "select * from Win32_PerfFormattedData_W3SVC_WebService";
            // A null filter and an empty filter both skip the where clause.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is inserted verbatim as a WQL condition, so the caller must supply
                // valid syntax and quoting. For example, the filter Name = 'site1' yields select *
                // from Win32_PerfFormattedData_W3SVC_WebService where Name = 'site1'.
                queryText += $" where {filter}";
            }
            
            var query = new ObjectQuery(queryText);
            // The using blocks dispose the searcher and the result collection once the loop
            // finishes. The ManagementObject references already added to the list are what the
            // caller receives.
            using (var searcher = new ManagementObjectSearcher(ms, query))
            {
                // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout
                // counts minutes. The default of 20 gives a 20-minute timeout on the query, not on
                // Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get runs the query. The results are enumerated inside this block so the
                // collection is still open while each object is wrapped.
                using (var queryInstances = searcher.Get())
                {
                    // The foreach casts each result to ManagementObject, and the list keeps the
                    // order in which the collection yields them.
                    foreach (ManagementObject queryInstance in queryInstances)
                    {
                        instances.Add(new Win32_PerfFormattedData_W3SVC_WebService(queryInstance));
                    }
                }
            }
            
            // The list is returned even when it is empty; finding zero matches raises no error.
            return instances;
        }
    }
}
