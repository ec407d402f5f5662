/*
 * Wraps one WMI instance of the Win32_PerfFormattedData_Counters_TeredoRelay class so its
 * properties can be read and set as typed C# properties, and queries a local or remote machine for
 * every such instance. GetInstances connects to the root\cimv2 namespace, runs a WQL select with
 * an optional where clause, and hands each returned ManagementObject to the constructor. Each
 * typed property then reads or writes through that single ManagementObject reference by property
 * name, so a wrapper keeps no values of its own and always reflects what the wrapped object
 * currently holds.
 */
namespace MelvoTro.root.cimv2{using System;using System.ComponentModel;using System.Collections;using System.Management;using System.Collections.Generic; public class Win32_PerfFormattedData_Counters_TeredoRelay { public System.Management.ManagementObject ManagementObject { get; set; } 
/// <summary>
/// Each getter and setter passes its name string straight to the wrapped object's indexer, so the
/// string must match the WMI property name exactly; if ManagementObject is null, any property
/// access throws NullReferenceException.
/// </summary>
public string Caption {
get{return ManagementObject["Caption"] as string ;}
set{ManagementObject["Caption"] = value;}}
public string Description {
get{return ManagementObject["Description"] as string ;}
set{ManagementObject["Description"] = value;}}
/// <summary>
/// The getter converts with as, which gives null both when the property value is null and when the
/// boxed value is not exactly a UInt64; a value boxed as UInt32, for example, reads as null here
/// rather than as a widened number.
/// </summary>
public Nullable<UInt64> Frequency_Object {
get{return ManagementObject["Frequency_Object"] as Nullable<UInt64>;}
// A null Nullable<UInt64> boxes to a null reference, so assigning null clears the value on the
// wrapped object rather than writing zero; the change is made to that object in memory.
set{ManagementObject["Frequency_Object"] = value;}}
public Nullable<UInt64> Frequency_PerfTime {
get{return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>;}
set{ManagementObject["Frequency_PerfTime"] = value;}}
public Nullable<UInt64> Frequency_Sys100NS {
get{return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>;}
set{ManagementObject["Frequency_Sys100NS"] = value;}}
public Nullable<UInt32> InTeredoRelayErrorPacketsDestinationError {
get{return ManagementObject["InTeredoRelayErrorPacketsDestinationError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoRelayErrorPacketsDestinationError"] = value;}}
public Nullable<UInt32> InTeredoRelayErrorPacketsHeaderError {
get{return ManagementObject["InTeredoRelayErrorPacketsHeaderError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoRelayErrorPacketsHeaderError"] = value;}}
public Nullable<UInt32> InTeredoRelayErrorPacketsSourceError {
get{return ManagementObject["InTeredoRelayErrorPacketsSourceError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoRelayErrorPacketsSourceError"] = value;}}
public Nullable<UInt32> InTeredoRelayErrorPacketsTotal {
get{return ManagementObject["InTeredoRelayErrorPacketsTotal"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoRelayErrorPacketsTotal"] = value;}}
public Nullable<UInt32> InTeredoRelaySuccessPacketsBubbles {
get{return ManagementObject["InTeredoRelaySuccessPacketsBubbles"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoRelaySuccessPacketsBubbles"] = value;}}
/// <summary>
/// Packet counters in this class mix UInt32 and UInt64, and each getter's type argument has to
/// match the boxed type exactly or the as conversion yields null.
/// </summary>
public Nullable<UInt64> InTeredoRelaySuccessPacketsDataPackets {
get{return ManagementObject["InTeredoRelaySuccessPacketsDataPackets"] as Nullable<UInt64>;}
set{ManagementObject["InTeredoRelaySuccessPacketsDataPackets"] = value;}}
public Nullable<UInt64> InTeredoRelaySuccessPacketsDataPacketsKernelMode {
get{return ManagementObject["InTeredoRelaySuccessPacketsDataPacketsKernelMode"] as Nullable<UInt64>;}
set{ManagementObject["InTeredoRelaySuccessPacketsDataPacketsKernelMode"] = value;}}
public Nullable<UInt64> InTeredoRelaySuccessPacketsDataPacketsUserMode {
get{return ManagementObject["InTeredoRelaySuccessPacketsDataPacketsUserMode"] as Nullable<UInt64>;}
set{ManagementObject["InTeredoRelaySuccessPacketsDataPacketsUserMode"] = value;}}
public Nullable<UInt64> InTeredoRelaySuccessPacketsTotal {
get{return ManagementObject["InTeredoRelaySuccessPacketsTotal"] as Nullable<UInt64>;}
set{ManagementObject["InTeredoRelaySuccessPacketsTotal"] = value;}}
public Nullable<UInt32> InTeredoRelayTotalPacketsSuccessError {
get{return ManagementObject["InTeredoRelayTotalPacketsSuccessError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoRelayTotalPacketsSuccessError"] = value;}}
public Nullable<UInt32> InTeredoRelayTotalPacketsSuccessErrorPersec {
get{return ManagementObject["InTeredoRelayTotalPacketsSuccessErrorPersec"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoRelayTotalPacketsSuccessErrorPersec"] = value;}}
public string Name {
get{return ManagementObject["Name"] as string ;}
set{ManagementObject["Name"] = value;}}
public Nullable<UInt32> OutTeredoRelayErrorPackets {
get{return ManagementObject["OutTeredoRelayErrorPackets"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoRelayErrorPackets"] = value;}}
public Nullable<UInt32> OutTeredoRelayErrorPacketsDestinationError {
get{return ManagementObject["OutTeredoRelayErrorPacketsDestinationError"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoRelayErrorPacketsDestinationError"] = value;}}
public Nullable<UInt32> OutTeredoRelayErrorPacketsHeaderError {
get{return ManagementObject["OutTeredoRelayErrorPacketsHeaderError"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoRelayErrorPacketsHeaderError"] = value;}}
public Nullable<UInt32> OutTeredoRelayErrorPacketsSourceError {
get{return ManagementObject["OutTeredoRelayErrorPacketsSourceError"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoRelayErrorPacketsSourceError"] = value;}}
public Nullable<UInt64> OutTeredoRelaySuccessPackets {
get{return ManagementObject["OutTeredoRelaySuccessPackets"] as Nullable<UInt64>;}
set{ManagementObject["OutTeredoRelaySuccessPackets"] = value;}}
public Nullable<UInt32> OutTeredoRelaySuccessPacketsBubbles {
get{return ManagementObject["OutTeredoRelaySuccessPacketsBubbles"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoRelaySuccessPacketsBubbles"] = value;}}
public Nullable<UInt64> OutTeredoRelaySuccessPacketsDataPackets {
get{return ManagementObject["OutTeredoRelaySuccessPacketsDataPackets"] as Nullable<UInt64>;}
set{ManagementObject["OutTeredoRelaySuccessPacketsDataPackets"] = value;}}
public Nullable<UInt64> OutTeredoRelaySuccessPacketsDataPacketsKernelMode {
get{return ManagementObject["OutTeredoRelaySuccessPacketsDataPacketsKernelMode"] as Nullable<UInt64>;}
set{ManagementObject["OutTeredoRelaySuccessPacketsDataPacketsKernelMode"] = value;}}
public Nullable<UInt64> OutTeredoRelaySuccessPacketsDataPacketsUserMode {
get{return ManagementObject["OutTeredoRelaySuccessPacketsDataPacketsUserMode"] as Nullable<UInt64>;}
set{ManagementObject["OutTeredoRelaySuccessPacketsDataPacketsUserMode"] = value;}}
public Nullable<UInt32> OutTeredoRelayTotalPacketsSuccessError {
get{return ManagementObject["OutTeredoRelayTotalPacketsSuccessError"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoRelayTotalPacketsSuccessError"] = value;}}
public Nullable<UInt32> OutTeredoRelayTotalPacketsSuccessErrorPersec {
get{return ManagementObject["OutTeredoRelayTotalPacketsSuccessErrorPersec"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoRelayTotalPacketsSuccessErrorPersec"] = value;}}
public Nullable<UInt64> Timestamp_Object {
get{return ManagementObject["Timestamp_Object"] as Nullable<UInt64>;}
set{ManagementObject["Timestamp_Object"] = value;}}
public Nullable<UInt64> Timestamp_PerfTime {
get{return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>;}
set{ManagementObject["Timestamp_PerfTime"] = value;}}
public Nullable<UInt64> Timestamp_Sys100NS {
get{return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>;}
set{ManagementObject["Timestamp_Sys100NS"] = value;}}
/// <summary>
/// The argument is stored without a check, so a null here only fails later, on the first property
/// access.
/// </summary>
public Win32_PerfFormattedData_Counters_TeredoRelay (System.Management.ManagementObject obj) { ManagementObject = obj; }
/// <summary>
/// Returns one wrapper per matching instance, and an empty list, never null, when nothing matches;
/// computerName "." selects the local machine, and connectTimeout is counted in minutes.
/// </summary>
public static IList<Win32_PerfFormattedData_Counters_TeredoRelay> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
{
List<Win32_PerfFormattedData_Counters_TeredoRelay> instances = new List<Win32_PerfFormattedData_Counters_TeredoRelay>();
// For a computerName of "host" this builds \\host\root\cimv2; the default "." gives
// \\.\root\cimv2.
ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
// Connecting before the query means an unreachable host or denied access throws here, before any
// results are gathered.
scope.Connect();
var statement = "select * from Win32_PerfFormattedData_Counters_TeredoRelay";
if (!String.IsNullOrEmpty(filter))
{
// The filter is appended verbatim as a WQL condition: "Name = 'x'" turns the statement into
// "select * from Win32_PerfFormattedData_Counters_TeredoRelay where Name = 'x'".
statement += " where " + filter;
}
ObjectQuery query = new ObjectQuery(statement);
using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
{
// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20 sets a
// 20-minute limit on the search; it does not cover the Connect call above.
searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
// The using blocks dispose the searcher and the result collection once the loop finishes, while
// the returned wrappers keep their own references to each ManagementObject.
using (ManagementObjectCollection results = searcher.Get())
{
foreach (ManagementObject queryObj in results)
{
instances.Add (new Win32_PerfFormattedData_Counters_TeredoRelay(queryObj));
}
}
}
return instances;
}
}}
