/*
 * Wraps one WMI instance of Win32_PerfFormattedData_Counters_TeredoServer so its counters can be
 * read and set as typed properties, and lists those instances from a chosen machine. GetInstances
 * connects to root\cimv2, selects the class with an optional where clause and wraps each result
 * through the constructor. Every property delegates to the wrapped ManagementObject by name, so
 * values are fetched from it at each access instead of being copied.
 */
namespace MelvoTro.root.cimv2{using System;using System.ComponentModel;using System.Collections;using System.Management;using System.Collections.Generic; public class Win32_PerfFormattedData_Counters_TeredoServer { public System.Management.ManagementObject ManagementObject { get; set; } 
public string Caption {
// Reads use as, which yields null for a missing value or for a value boxed as a different type,
// instead of throwing.
get{return ManagementObject["Caption"] as string ;}
set{ManagementObject["Caption"] = value;}}
public string Description {
get{return ManagementObject["Description"] as string ;}
set{ManagementObject["Description"] = value;}}
public Nullable<UInt64> Frequency_Object {
get{return ManagementObject["Frequency_Object"] as Nullable<UInt64>;}
set{ManagementObject["Frequency_Object"] = value;}}
public Nullable<UInt64> Frequency_PerfTime {
get{return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>;}
set{ManagementObject["Frequency_PerfTime"] = value;}}
public Nullable<UInt64> Frequency_Sys100NS {
get{return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>;}
set{ManagementObject["Frequency_Sys100NS"] = value;}}
/// <summary>
/// All the packet counters here are declared UInt32; a value boxed as UInt64 on the wrapped object
/// would read as null through these getters.
/// </summary>
public Nullable<UInt32> InTeredoServerErrorPacketsAuthenticationError {
get{return ManagementObject["InTeredoServerErrorPacketsAuthenticationError"] as Nullable<UInt32>;}
// Assigning null boxes to a null reference and clears the property on the wrapped object in
// memory.
set{ManagementObject["InTeredoServerErrorPacketsAuthenticationError"] = value;}}
public Nullable<UInt32> InTeredoServerErrorPacketsDestinationError {
get{return ManagementObject["InTeredoServerErrorPacketsDestinationError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerErrorPacketsDestinationError"] = value;}}
public Nullable<UInt32> InTeredoServerErrorPacketsHeaderError {
get{return ManagementObject["InTeredoServerErrorPacketsHeaderError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerErrorPacketsHeaderError"] = value;}}
public Nullable<UInt32> InTeredoServerErrorPacketsSourceError {
get{return ManagementObject["InTeredoServerErrorPacketsSourceError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerErrorPacketsSourceError"] = value;}}
public Nullable<UInt32> InTeredoServerErrorPacketsTotal {
get{return ManagementObject["InTeredoServerErrorPacketsTotal"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerErrorPacketsTotal"] = value;}}
public Nullable<UInt32> InTeredoServerSuccessPacketsBubbles {
get{return ManagementObject["InTeredoServerSuccessPacketsBubbles"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerSuccessPacketsBubbles"] = value;}}
public Nullable<UInt32> InTeredoServerSuccessPacketsEcho {
get{return ManagementObject["InTeredoServerSuccessPacketsEcho"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerSuccessPacketsEcho"] = value;}}
public Nullable<UInt32> InTeredoServerSuccessPacketsRSPrimary {
get{return ManagementObject["InTeredoServerSuccessPacketsRSPrimary"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerSuccessPacketsRSPrimary"] = value;}}
public Nullable<UInt32> InTeredoServerSuccessPacketsRSSecondary {
get{return ManagementObject["InTeredoServerSuccessPacketsRSSecondary"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerSuccessPacketsRSSecondary"] = value;}}
public Nullable<UInt32> InTeredoServerSuccessPacketsTotal {
get{return ManagementObject["InTeredoServerSuccessPacketsTotal"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerSuccessPacketsTotal"] = value;}}
public Nullable<UInt32> InTeredoServerTotalPacketsSuccessError {
get{return ManagementObject["InTeredoServerTotalPacketsSuccessError"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerTotalPacketsSuccessError"] = value;}}
public Nullable<UInt32> InTeredoServerTotalPacketsSuccessErrorPersec {
get{return ManagementObject["InTeredoServerTotalPacketsSuccessErrorPersec"] as Nullable<UInt32>;}
set{ManagementObject["InTeredoServerTotalPacketsSuccessErrorPersec"] = value;}}
public string Name {
get{return ManagementObject["Name"] as string ;}
set{ManagementObject["Name"] = value;}}
public Nullable<UInt32> OutTeredoServerRAPrimary {
get{return ManagementObject["OutTeredoServerRAPrimary"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoServerRAPrimary"] = value;}}
public Nullable<UInt32> OutTeredoServerRASecondary {
get{return ManagementObject["OutTeredoServerRASecondary"] as Nullable<UInt32>;}
set{ManagementObject["OutTeredoServerRASecondary"] = value;}}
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
/// The object is stored as given; a null argument makes every later property access throw
/// NullReferenceException.
/// </summary>
public Win32_PerfFormattedData_Counters_TeredoServer (System.Management.ManagementObject obj) { ManagementObject = obj; }
/// <summary>
/// Returns an empty list rather than null when no instance matches; computerName "." targets the
/// local machine.
/// </summary>
public static IList<Win32_PerfFormattedData_Counters_TeredoServer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
{
List<Win32_PerfFormattedData_Counters_TeredoServer> instances = new List<Win32_PerfFormattedData_Counters_TeredoServer>();
// A computerName of "host" yields the path \\host\root\cimv2.
ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
// Connection failures surface here as exceptions, before any query runs.
scope.Connect();
var statement = "select * from Win32_PerfFormattedData_Counters_TeredoServer";
if (!String.IsNullOrEmpty(filter))
{
// The filter must be a complete WQL condition; "Name = 'x'" produces "select * from
// Win32_PerfFormattedData_Counters_TeredoServer where Name = 'x'".
statement += " where " + filter;
}
ObjectQuery query = new ObjectQuery(statement);
ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
// The middle TimeSpan argument is minutes, so connectTimeout = 20 allows the search up to 20
// minutes.
searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
// The searcher and its result collection are not wrapped in using blocks here, so they are not
// disposed explicitly when the loop ends.
foreach (ManagementObject queryObj in searcher.Get())
{
instances.Add (new Win32_PerfFormattedData_Counters_TeredoServer(queryObj));
}
return instances;
}
}}
