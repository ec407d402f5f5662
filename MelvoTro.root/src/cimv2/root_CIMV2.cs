/*
 * Wraps rows of per-process address-space performance data from WMI in two classes with the same
 * shape: one bound to the formatted-data WMI class and one bound to the raw-data WMI class. Each
 * class's static GetInstances connects to root\cimv2 on the named computer. It runs a select-all
 * query, adds an optional WHERE clause, sets a timeout in minutes, and wraps every returned
 * ManagementObject in a new instance. Every typed property reads and writes straight through to
 * that wrapped object by property name, so an instance holds no state besides the reference. A
 * setter changes only the wrapped object's in-memory value, and no code here writes it back to
 * WMI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    ///  WMI class representing root/cimv2
    /// </summary>
    public class Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly
    {
        /// <summary>
        /// Every getter and setter below dereferences this reference directly, so it must be
        /// non-null before any property is touched. Assigning a different object points the whole
        /// wrapper at that row at once, because no values are cached.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Each counter follows one pattern: the getter looks the value up by its WMI property name
        /// and converts it with as ulong?. That gives null when WMI reports no value, and also when
        /// the boxed value has any other type, such as a boxed uint, because as never widens
        /// numbers.
        /// </summary>
        public ulong? BytesFree {
            get { return ManagementObject["BytesFree"] as ulong?; }
            // The setter boxes the nullable and stores it under the same key, so assigning null
            // stores a null value for that property. The change lives only in the wrapped object
            // and in any other holder of the same reference.
            set { ManagementObject["BytesFree"] = value; }
        }
        
        public ulong? BytesImageFree {
            get { return ManagementObject["BytesImageFree"] as ulong?; }
            set { ManagementObject["BytesImageFree"] = value; }
        }
        
        public ulong? BytesImageReserved {
            get { return ManagementObject["BytesImageReserved"] as ulong?; }
            set { ManagementObject["BytesImageReserved"] = value; }
        }
        
        public ulong? BytesReserved {
            get { return ManagementObject["BytesReserved"] as ulong?; }
            set { ManagementObject["BytesReserved"] = value; }
        }
        
        /// <summary>
        /// String properties use as string, so a missing value or a non-string value reads back as
        /// null instead of throwing a cast exception.
        /// </summary>
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        
        /// <summary>
        /// The Frequency_ properties and the matching Timestamp_ properties further down are read
        /// and written independently. Nothing in this class pairs or combines them.
        /// </summary>
        public ulong? Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        public ulong? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        public ulong? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        /// <summary>
        /// The process id is typed as ulong? like the counters, so the same rule applies: an id
        /// boxed as any other integer type reads as null. IDProcess is also the name a filter
        /// passed to GetInstances would use, for example IDProcess = 4.
        /// </summary>
        public ulong? IDProcess {
            get { return ManagementObject["IDProcess"] as ulong?; }
            set { ManagementObject["IDProcess"] = value; }
        }
        
        /// <summary>
        /// The ImageSpace, MappedSpace, ReservedSpace and UnassignedSpace groups each use the same
        /// eight suffixes. In every accessor the string key must match the WMI property name
        /// exactly, because the lookup uses only that text.
        /// </summary>
        public ulong? ImageSpaceExecReadOnly {
            get { return ManagementObject["ImageSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["ImageSpaceExecReadOnly"] = value; }
        }
        
        public ulong? ImageSpaceExecReadPerWrite {
            get { return ManagementObject["ImageSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["ImageSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? ImageSpaceExecutable {
            get { return ManagementObject["ImageSpaceExecutable"] as ulong?; }
            set { ManagementObject["ImageSpaceExecutable"] = value; }
        }
        
        public ulong? ImageSpaceExecWriteCopy {
            get { return ManagementObject["ImageSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["ImageSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? ImageSpaceNoAccess {
            get { return ManagementObject["ImageSpaceNoAccess"] as ulong?; }
            set { ManagementObject["ImageSpaceNoAccess"] = value; }
        }
        
        public ulong? ImageSpaceReadOnly {
            get { return ManagementObject["ImageSpaceReadOnly"] as ulong?; }
            set { ManagementObject["ImageSpaceReadOnly"] = value; }
        }
        
        public ulong? ImageSpaceReadPerWrite {
            get { return ManagementObject["ImageSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["ImageSpaceReadPerWrite"] = value; }
        }
        
        public ulong? ImageSpaceWriteCopy {
            get { return ManagementObject["ImageSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["ImageSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// The MappedSpace group repeats the ImageSpace accessor pattern key for key, with only the
        /// prefix changed.
        /// </summary>
        public ulong? MappedSpaceExecReadOnly {
            get { return ManagementObject["MappedSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["MappedSpaceExecReadOnly"] = value; }
        }
        
        public ulong? MappedSpaceExecReadPerWrite {
            get { return ManagementObject["MappedSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["MappedSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? MappedSpaceExecutable {
            get { return ManagementObject["MappedSpaceExecutable"] as ulong?; }
            set { ManagementObject["MappedSpaceExecutable"] = value; }
        }
        
        public ulong? MappedSpaceExecWriteCopy {
            get { return ManagementObject["MappedSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["MappedSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? MappedSpaceNoAccess {
            get { return ManagementObject["MappedSpaceNoAccess"] as ulong?; }
            set { ManagementObject["MappedSpaceNoAccess"] = value; }
        }
        
        public ulong? MappedSpaceReadOnly {
            get { return ManagementObject["MappedSpaceReadOnly"] as ulong?; }
            set { ManagementObject["MappedSpaceReadOnly"] = value; }
        }
        
        public ulong? MappedSpaceReadPerWrite {
            get { return ManagementObject["MappedSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["MappedSpaceReadPerWrite"] = value; }
        }
        
        public ulong? MappedSpaceWriteCopy {
            get { return ManagementObject["MappedSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["MappedSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// Name is a plain string passthrough and can also be used in the filter argument of
        /// GetInstances, for example Name = 'x', quoted as WQL requires.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        /// <summary>
        /// The ReservedSpace accessors share the same eight suffixes and the same ulong? conversion
        /// as the groups above.
        /// </summary>
        public ulong? ReservedSpaceExecReadOnly {
            get { return ManagementObject["ReservedSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecReadOnly"] = value; }
        }
        
        public ulong? ReservedSpaceExecReadPerWrite {
            get { return ManagementObject["ReservedSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? ReservedSpaceExecutable {
            get { return ManagementObject["ReservedSpaceExecutable"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecutable"] = value; }
        }
        
        public ulong? ReservedSpaceExecWriteCopy {
            get { return ManagementObject["ReservedSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? ReservedSpaceNoAccess {
            get { return ManagementObject["ReservedSpaceNoAccess"] as ulong?; }
            set { ManagementObject["ReservedSpaceNoAccess"] = value; }
        }
        
        public ulong? ReservedSpaceReadOnly {
            get { return ManagementObject["ReservedSpaceReadOnly"] as ulong?; }
            set { ManagementObject["ReservedSpaceReadOnly"] = value; }
        }
        
        public ulong? ReservedSpaceReadPerWrite {
            get { return ManagementObject["ReservedSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["ReservedSpaceReadPerWrite"] = value; }
        }
        
        public ulong? ReservedSpaceWriteCopy {
            get { return ManagementObject["ReservedSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["ReservedSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// The Timestamp_ values are read the same way as the counters. Two instances from separate
        /// GetInstances calls carry separate timestamps, and the caller must compare them.
        /// </summary>
        public ulong? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        
        public ulong? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        
        public ulong? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        /// <summary>
        /// The UnassignedSpace group completes the four prefixed groups and uses the same null
        /// rules on read and write.
        /// </summary>
        public ulong? UnassignedSpaceExecReadOnly {
            get { return ManagementObject["UnassignedSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecReadOnly"] = value; }
        }
        
        public ulong? UnassignedSpaceExecReadPerWrite {
            get { return ManagementObject["UnassignedSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? UnassignedSpaceExecutable {
            get { return ManagementObject["UnassignedSpaceExecutable"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecutable"] = value; }
        }
        
        public ulong? UnassignedSpaceExecWriteCopy {
            get { return ManagementObject["UnassignedSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? UnassignedSpaceNoAccess {
            get { return ManagementObject["UnassignedSpaceNoAccess"] as ulong?; }
            set { ManagementObject["UnassignedSpaceNoAccess"] = value; }
        }
        
        public ulong? UnassignedSpaceReadOnly {
            get { return ManagementObject["UnassignedSpaceReadOnly"] as ulong?; }
            set { ManagementObject["UnassignedSpaceReadOnly"] = value; }
        }
        
        public ulong? UnassignedSpaceReadPerWrite {
            get { return ManagementObject["UnassignedSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["UnassignedSpaceReadPerWrite"] = value; }
        }
        
        public ulong? UnassignedSpaceWriteCopy {
            get { return ManagementObject["UnassignedSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["UnassignedSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// Stores the given object without checking it or copying it. A null argument is accepted
        /// here and fails only when a property is first read or written.
        /// </summary>
        public Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly(ManagementObject obj)
        {
            // Only a reference is kept, so property changes made through this wrapper are visible
            // to any other code that holds the same ManagementObject.
            ManagementObject = obj;
        }
        
        /// <summary>
        ///  Returns a list of all the current objects for this WMI class.
        /// </summary>
        /// <param name="connectTimeout">
        ///  The timeout value, in minutes, for the WMI query. 20 minutes is the default.
        /// </param>
        /// <param name="filter">
        ///  The optional filter for the list. This is added as the WHERE clause in the WMI query. Can be left empty or null to avoid filtering the results.
        /// </param>
        /// <param name="computerName">
        ///  The computer name to connect to. Omit or enter a dot (.) for the local computer.
        /// </param>
        public static IList<Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query that matches no rows returns an empty list rather than
            // null.
            List<Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly> results = new List<Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly>();
            // Builds the scope path by concatenation. The default "." gives \\.\root\cimv2 for the
            // local machine, and a name such as host1 gives \\host1\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connects before the searcher is built, so an unreachable computer or namespace fails
            // at this call. This step is not covered by the timeout set below, which applies only
            // to the searcher.
            scope.Connect();
            // Selects every property so that each accessor above finds its key on the returned
            // objects.
            string q = "select * from Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly";
            // Null and empty both skip the WHERE clause. Any other text, including text made only
            // of spaces, is appended as given.
            if (!string.IsNullOrEmpty(filter))
            {
                // With filter "IDProcess = 4", the query becomes select * from
                // Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly where IDProcess = 4.
                // The filter is passed as WQL without change, so its quoting and property names
                // must already be valid.
                q = q + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(q);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) with 0 hours puts connectTimeout in the minutes
            // slot. The default 20 gives 20 minutes, and 90 becomes 1 hour 30 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and the loop wraps each returned row in turn, keeping the order
            // in which the collection yields them.
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly(obj));
            }
            // Returns the concrete List through IList, so callers can add or remove wrappers
            // without any effect on WMI.
            return results;
        }
    }
    
    /// <summary>
    ///  WMI class representing root/cimv2
    /// </summary>
    public class Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly
    {
        /// <summary>
        /// Same contract as the formatted wrapper: every accessor goes through this reference,
        /// which must be set before any property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The raw class uses the same property names and the same as ulong? conversion. A missing
        /// value, or one boxed as another numeric type, reads as null.
        /// </summary>
        public ulong? BytesFree {
            get { return ManagementObject["BytesFree"] as ulong?; }
            // As in the formatted class, assigning a value changes only the wrapped object in
            // memory.
            set { ManagementObject["BytesFree"] = value; }
        }
        
        public ulong? BytesImageFree {
            get { return ManagementObject["BytesImageFree"] as ulong?; }
            set { ManagementObject["BytesImageFree"] = value; }
        }
        
        public ulong? BytesImageReserved {
            get { return ManagementObject["BytesImageReserved"] as ulong?; }
            set { ManagementObject["BytesImageReserved"] = value; }
        }
        
        public ulong? BytesReserved {
            get { return ManagementObject["BytesReserved"] as ulong?; }
            set { ManagementObject["BytesReserved"] = value; }
        }
        
        /// <summary>
        /// Caption and Description read as null whenever the stored value is absent or is not a
        /// string.
        /// </summary>
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        
        public ulong? Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        public ulong? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        public ulong? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        /// <summary>
        /// The process id again comes through as ulong?, so a caller matching rows between the raw
        /// and formatted lists by IDProcess must handle null on either side.
        /// </summary>
        public ulong? IDProcess {
            get { return ManagementObject["IDProcess"] as ulong?; }
            set { ManagementObject["IDProcess"] = value; }
        }
        
        public ulong? ImageSpaceExecReadOnly {
            get { return ManagementObject["ImageSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["ImageSpaceExecReadOnly"] = value; }
        }
        
        public ulong? ImageSpaceExecReadPerWrite {
            get { return ManagementObject["ImageSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["ImageSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? ImageSpaceExecutable {
            get { return ManagementObject["ImageSpaceExecutable"] as ulong?; }
            set { ManagementObject["ImageSpaceExecutable"] = value; }
        }
        
        public ulong? ImageSpaceExecWriteCopy {
            get { return ManagementObject["ImageSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["ImageSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? ImageSpaceNoAccess {
            get { return ManagementObject["ImageSpaceNoAccess"] as ulong?; }
            set { ManagementObject["ImageSpaceNoAccess"] = value; }
        }
        
        public ulong? ImageSpaceReadOnly {
            get { return ManagementObject["ImageSpaceReadOnly"] as ulong?; }
            set { ManagementObject["ImageSpaceReadOnly"] = value; }
        }
        
        public ulong? ImageSpaceReadPerWrite {
            get { return ManagementObject["ImageSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["ImageSpaceReadPerWrite"] = value; }
        }
        
        public ulong? ImageSpaceWriteCopy {
            get { return ManagementObject["ImageSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["ImageSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// The MappedSpace accessors here mirror those of the formatted class one for one, with
        /// identical string keys.
        /// </summary>
        public ulong? MappedSpaceExecReadOnly {
            get { return ManagementObject["MappedSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["MappedSpaceExecReadOnly"] = value; }
        }
        
        public ulong? MappedSpaceExecReadPerWrite {
            get { return ManagementObject["MappedSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["MappedSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? MappedSpaceExecutable {
            get { return ManagementObject["MappedSpaceExecutable"] as ulong?; }
            set { ManagementObject["MappedSpaceExecutable"] = value; }
        }
        
        public ulong? MappedSpaceExecWriteCopy {
            get { return ManagementObject["MappedSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["MappedSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? MappedSpaceNoAccess {
            get { return ManagementObject["MappedSpaceNoAccess"] as ulong?; }
            set { ManagementObject["MappedSpaceNoAccess"] = value; }
        }
        
        public ulong? MappedSpaceReadOnly {
            get { return ManagementObject["MappedSpaceReadOnly"] as ulong?; }
            set { ManagementObject["MappedSpaceReadOnly"] = value; }
        }
        
        public ulong? MappedSpaceReadPerWrite {
            get { return ManagementObject["MappedSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["MappedSpaceReadPerWrite"] = value; }
        }
        
        public ulong? MappedSpaceWriteCopy {
            get { return ManagementObject["MappedSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["MappedSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// Name can be used in the filter of this class's GetInstances the same way as in the
        /// formatted class.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        public ulong? ReservedSpaceExecReadOnly {
            get { return ManagementObject["ReservedSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecReadOnly"] = value; }
        }
        
        public ulong? ReservedSpaceExecReadPerWrite {
            get { return ManagementObject["ReservedSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? ReservedSpaceExecutable {
            get { return ManagementObject["ReservedSpaceExecutable"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecutable"] = value; }
        }
        
        public ulong? ReservedSpaceExecWriteCopy {
            get { return ManagementObject["ReservedSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["ReservedSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? ReservedSpaceNoAccess {
            get { return ManagementObject["ReservedSpaceNoAccess"] as ulong?; }
            set { ManagementObject["ReservedSpaceNoAccess"] = value; }
        }
        
        public ulong? ReservedSpaceReadOnly {
            get { return ManagementObject["ReservedSpaceReadOnly"] as ulong?; }
            set { ManagementObject["ReservedSpaceReadOnly"] = value; }
        }
        
        public ulong? ReservedSpaceReadPerWrite {
            get { return ManagementObject["ReservedSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["ReservedSpaceReadPerWrite"] = value; }
        }
        
        public ulong? ReservedSpaceWriteCopy {
            get { return ManagementObject["ReservedSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["ReservedSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// Timestamp_ and Frequency_ values are exposed as separate nullable properties, and this
        /// class never derives anything from them.
        /// </summary>
        public ulong? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        
        public ulong? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        
        public ulong? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        public ulong? UnassignedSpaceExecReadOnly {
            get { return ManagementObject["UnassignedSpaceExecReadOnly"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecReadOnly"] = value; }
        }
        
        public ulong? UnassignedSpaceExecReadPerWrite {
            get { return ManagementObject["UnassignedSpaceExecReadPerWrite"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecReadPerWrite"] = value; }
        }
        
        public ulong? UnassignedSpaceExecutable {
            get { return ManagementObject["UnassignedSpaceExecutable"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecutable"] = value; }
        }
        
        public ulong? UnassignedSpaceExecWriteCopy {
            get { return ManagementObject["UnassignedSpaceExecWriteCopy"] as ulong?; }
            set { ManagementObject["UnassignedSpaceExecWriteCopy"] = value; }
        }
        
        public ulong? UnassignedSpaceNoAccess {
            get { return ManagementObject["UnassignedSpaceNoAccess"] as ulong?; }
            set { ManagementObject["UnassignedSpaceNoAccess"] = value; }
        }
        
        public ulong? UnassignedSpaceReadOnly {
            get { return ManagementObject["UnassignedSpaceReadOnly"] as ulong?; }
            set { ManagementObject["UnassignedSpaceReadOnly"] = value; }
        }
        
        public ulong? UnassignedSpaceReadPerWrite {
            get { return ManagementObject["UnassignedSpaceReadPerWrite"] as ulong?; }
            set { ManagementObject["UnassignedSpaceReadPerWrite"] = value; }
        }
        
        /// <summary>
        /// This is the last counter accessor. Every accessor in this class follows the same
        /// two-line pattern, so adding a WMI property means adding one more block with its exact
        /// name.
        /// </summary>
        public ulong? UnassignedSpaceWriteCopy {
            get { return ManagementObject["UnassignedSpaceWriteCopy"] as ulong?; }
            set { ManagementObject["UnassignedSpaceWriteCopy"] = value; }
        }
        
        /// <summary>
        /// Wraps the given object by reference with no null check, so an invalid argument shows up
        /// only on first property access.
        /// </summary>
        public Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly(ManagementObject obj)
        {
            // No values are copied at this point, and every later read sees the wrapped object's
            // current values.
            ManagementObject = obj;
        }
        
        /// <summary>
        ///  Returns a list of all the current objects for this WMI class.
        /// </summary>
        /// <param name="connectTimeout">
        ///  The timeout value, in minutes, for the WMI query. 20 minutes is the default.
        /// </param>
        /// <param name="filter">
        ///  The optional filter for the list. This is added as the WHERE clause in the WMI query. Can be left empty or null to avoid filtering the results.
        /// </param>
        /// <param name="computerName">
        ///  The computer name to connect to. Omit or enter a dot (.) for the local computer.
        /// </param>
        public static IList<Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // An empty result set yields this empty list, never null.
            List<Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly> results = new List<Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly>();
            // Uses the same path rule as the formatted class: "." selects the local machine, and
            // any other name is inserted between the leading backslashes and \root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // A connection failure surfaces here, before any query text is built.
            scope.Connect();
            // Differs from the formatted GetInstances only in the WMI class named here and the
            // wrapper type built for each row.
            string q = "select * from Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly";
            // Only null or empty text leaves the query unfiltered.
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Name = 'x'" yields select * from
                // Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly where Name = 'x'.
                q = q + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(q);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The hour slot is 0 and connectTimeout fills the minutes, so the default 20 waits up
            // to 20 minutes for the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each row from the search is wrapped as it is enumerated, so the list keeps the
            // enumeration order.
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly(obj));
            }
            // The caller owns the returned list, and changing it does not touch the WMI rows it
            // wraps.
            return results;
        }
    }
}
