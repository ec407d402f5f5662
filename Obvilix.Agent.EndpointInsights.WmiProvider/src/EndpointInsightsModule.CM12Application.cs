/*
 * Enumerates every instance of the WMI class CCM_Application under the scope held in
 * WmiGlobals.clientSDKScope, copies selected properties of each into a new CM12Application_T, and
 * appends those records to the caller's list. Each property is read in its own try block and in a
 * fixed order, so one bad value costs only that field unless it is Id, IsMachineTarget or
 * Revision, whose failure drops the whole object. Every failure is written to Logger and also
 * added as a message to the returned list. The WMI collection and class are disposed in a finally
 * block, except on the early "Invalid namespace" return, which disposes the class itself.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

using System.Management;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        ///<summary>
        /// EI_CM12ApplicationDetails query.
        ///
        /// This query CM12 Application details. Query CCM_Application details. Effective endpoint Observability
        /// Parameters:
        ///		- CM12ApplicationList - List<CM12Application_T>
        ///		- returns List<string>
        ///</summary>
        public static List<string> EI_CM12ApplicationDetails(ref List<CM12Application_T> CM12ApplicationList)
        {
            // Returned to the caller as the error report; an empty list means nothing failed, not
            // that any application was found, since zero instances also leaves it empty.
            List<string> errlist = new List<string>();

            // Binding the class does not connect yet; a bad scope or namespace surfaces later,
            // inside GetInstances, which is why that call is wrapped.
            ManagementClass ciClass = new ManagementClass(new ManagementScope(WmiGlobals.clientSDKScope), new ManagementPath("CCM_Application"), null);
            // Stays null if GetInstances throws; the finally block checks for null before
            // disposing it.
            ManagementObjectCollection oc = null;
            try
            {
                EnumerationOptions opt = new EnumerationOptions();
                // TimeSpan(0, 5, 0) is five minutes, the longest the enumeration may block waiting
                // for WMI.
                opt.Timeout = new TimeSpan(0, 5, 0);
                oc = ciClass.GetInstances(opt);
            }
            catch (System.NullReferenceException e)
            {
                // No return here, so control reaches the loop with oc still null, and the foreach
                // then throws a NullReferenceException that the outer catch records as a second
                // message.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            catch (Exception e)
            {
                // Matches the exception text exactly, after trimming, and case-sensitively; this
                // message is treated as "the client namespace is absent", reported as a warning
                // rather than an error.
                if (e.Message.Trim() == "Invalid namespace")
                {
                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": No Applications found", (int)Enums.LogLevel.Warning);
                    errlist.Add(MethodBase.GetCurrentMethod().Name + ": No Applications found");

                    // The early return skips the later finally, so the class is disposed here; oc
                    // is still null, so there is nothing else to release.
                    ciClass.Dispose();
                    return errlist;
                }
                // Other enumeration failures are logged as Fatal but do not return; as with the
                // null case, the loop then fails on a null oc and adds another message.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }

            try
            {
                // The using disposes each ManagementObject at the end of its iteration, including
                // iterations left early by continue.
                foreach (ManagementObject mo in oc)
                using (mo)
                {
                    // A fresh record per object; a field whose read fails keeps whatever default
                    // CM12Application_T gives it. The caller's list is only appended to, so
                    // existing entries stay, and a null list makes the Add below throw into the
                    // outer catch.
                    CM12Application_T CM12Application = new CM12Application_T();
                    try
                    {
                        // Id is read first and treated as required: a null value makes ToString
                        // throw NullReferenceException, and an unknown property name throws from
                        // the indexer into the general catch; both skip the object before anything
                        // is added.
                        Logger.AddLine("....Id: " + mo["Id"].ToString(), (int)Enums.LogLevel.Warning);
                        CM12Application.Id = mo["Id"].ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        continue;
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        continue;
                    }

                    // Each property follows the same pattern: a Warning-level line announcing it,
                    // a guarded read, then the resulting value written through AddVLine at level
                    // 1.
                    Logger.AddLine("........Get InstallState", (int)Enums.LogLevel.Warning);
                    try
                    {
                        CM12Application.InstallState = mo["InstallState"].ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    // Logged even after a failed read, so the line shows the field's default
                    // rather than a WMI value.
                    Logger.AddVLine("................Value: " + CM12Application.InstallState, 1);

                    Logger.AddLine("........Get IsMachineTarget", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // The cast unboxes the WMI value: null throws NullReferenceException and a
                        // non-boolean type throws InvalidCastException into the general catch. A
                        // true value is stored as the string "True".
                        CM12Application.IsMachineTarget = ((bool)mo["IsMachineTarget"]).ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        // Both catches here skip the object, so a record with an Id but no
                        // IsMachineTarget never reaches the list.
                        Logger.AddLine("Missing key property. Skipping object.", (int)Enums.LogLevel.Error);
                        continue;
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        Logger.AddLine("Missing key property. Skipping object.", (int)Enums.LogLevel.Error);
                        continue;
                    }

                    Logger.AddVLine("................Value: " + CM12Application.IsMachineTarget, 1);

                    Logger.AddLine("........Get IsPreflightOnly", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // Same conversion as IsMachineTarget, but a failure here only leaves the
                        // field at its default and the object is still kept.
                        CM12Application.IsPreflightOnly = ((bool)mo["IsPreflightOnly"]).ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.IsPreflightOnly, 1);

                    Logger.AddLine("........Get LastEvalTime", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // The WMI value is a DMTF datetime string, which
                        // ManagementDateTimeConverter.ToDateTime turns into a local DateTime. The
                        // ArgumentOutOfRangeException catch must come before the general Exception
                        // catch, because C# rejects a catch clause made unreachable by an earlier
                        // base-type clause.
                        CM12Application.LastEvalTime = ManagementDateTimeConverter.ToDateTime(mo["LastEvalTime"].ToString());
                    }
                    catch (System.ArgumentOutOfRangeException e)
                    {
                        // Reads the property again to log the raw text; this path is reached only
                        // after ToString succeeded, so the value is not null here.
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message + " DateTime: " + mo["LastEvalTime"].ToString(), (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    // After a failed conversion this prints the field's default value.
                    Logger.AddVLine("................Value: " + CM12Application.LastEvalTime.ToString(), 1);

                    Logger.AddLine("........Get LastInstallTime", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // Same conversion and handling as LastEvalTime; a failure does not skip
                        // the object.
                        CM12Application.LastInstallTime = ManagementDateTimeConverter.ToDateTime(mo["LastInstallTime"].ToString());
                    }
                    catch (System.ArgumentOutOfRangeException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message + " DateTime: " + mo["LastInstallTime"].ToString(), (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.LastInstallTime.ToString(), 1);

                    Logger.AddLine("........Get Name", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // Name and Publisher are optional for the record: failures are reported
                        // and the object is still added.
                        CM12Application.Name = mo["Name"].ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.Name, 1);

                    Logger.AddLine("........Get Publisher", (int)Enums.LogLevel.Warning);
                    try
                    {
                        CM12Application.Publisher = mo["Publisher"].ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.Publisher, 1);

                    Logger.AddLine("........Get ReleaseDate", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // ReleaseDate uses the same DMTF conversion; the raw string is logged when
                        // the converter rejects it.
                        CM12Application.ReleaseDate = ManagementDateTimeConverter.ToDateTime(mo["ReleaseDate"].ToString());
                    }
                    catch (System.ArgumentOutOfRangeException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message + " DateTime: " + mo["ReleaseDate"].ToString(), (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.ReleaseDate.ToString(), 1);

                    Logger.AddLine("........Get Revision", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // Revision is the third required property; failing here discards the
                        // object even though most of its fields were already filled.
                        CM12Application.Revision = mo["Revision"].ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        // The message is the same for both catches, whatever the actual cause of
                        // the failure.
                        Logger.AddLine("Missing key property. Skipping object.", (int)Enums.LogLevel.Error);
                        continue;
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        Logger.AddLine("Missing key property. Skipping object.", (int)Enums.LogLevel.Error);
                        continue;
                    }
                    Logger.AddVLine("................Value: " + CM12Application.Revision, 1);

                    Logger.AddLine("........Get SoftwareVersion", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // SoftwareVersion is optional; its default stays on failure.
                        CM12Application.SoftwareVersion = mo["SoftwareVersion"].ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.SoftwareVersion, 1);

                    Logger.AddLine("........Get StartTime", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // StartTime follows the same DMTF conversion and error handling as the
                        // other time fields.
                        CM12Application.StartTime = ManagementDateTimeConverter.ToDateTime(mo["StartTime"].ToString());
                    }
                    catch (System.ArgumentOutOfRangeException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message + " DateTime: " + mo["StartTime"].ToString(), (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.StartTime.ToString(), 1);

                    Logger.AddLine("........Get UserUIExperience", (int)Enums.LogLevel.Warning);
                    try
                    {
                        // Stored as "True" or "False" like the other boolean properties; a null or
                        // non-boolean value leaves the default and keeps the object.
                        CM12Application.UserUIExperience = ((bool)mo["UserUIExperience"]).ToString();
                    }
                    catch (System.NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                        errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("................Value: " + CM12Application.UserUIExperience, 1);

                    // Set found flag
                    CM12Application.__exists = true;

                    // Add Properties to Collection
                    CM12ApplicationList.Add(CM12Application);

                    // Only objects that passed all three required reads reach this point, so every
                    // record added to the list carries the found flag. The blank log line
                    // separates one object's trace from the next.
                    Logger.AddLine();
                }
            }
            catch (System.NullReferenceException e)
            {
                // Catches failures outside the per-property blocks: a null oc, a null caller list,
                // or an error raised while the enumerator fetches the next object. The loop stops,
                // but records already added stay in the caller's list.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Error);
                errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            catch (Exception e)
            {
                // Same as above for other exception types, logged as Fatal; remaining objects in
                // the enumeration are not read.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, (int)Enums.LogLevel.Fatal);
                errlist.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            finally
            {
                // oc is null when GetInstances failed, so it is disposed only if the enumeration
                // was created.
                if (oc != null)
                {
                    oc.Dispose();
                }
                // Disposed on every path that reaches the second try block; the early return above
                // handles its own disposal.
                ciClass.Dispose();
            }

            // Messages appear in the order the failures happened, one per failed read, so a single
            // object can add several.
            return errlist;
        }
    }
}
