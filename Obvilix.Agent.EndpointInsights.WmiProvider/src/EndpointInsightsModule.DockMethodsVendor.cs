/*
 * Collects docking station records into a caller-supplied list of Docking_T. There is one static
 * method per source: four vendor-specific WMI namespaces, the standard Win32_SystemEnclosure
 * class, and a match against XML-sourced records. Each method appends to the list it receives and
 * returns true only when it added at least one entry itself, so a caller can run several in turn
 * against one list. The WMI methods share one shape: build a scope and query, run it, then walk
 * the results, copying each property in its own try block so that a missing or null property only
 * leaves that field unset and gets logged. Every entry is stamped with a detection code fixed per
 * method, a 1-based index that restarts in each method, and a source marker; the XML method has no
 * exception handling of its own.
 */
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        #region docking methods

        /// <summary>
        /// Queries the vendor namespace for chassis objects whose CreationClassName marks them as
        /// docking stations and appends one Docking_T per result to DockingList. Returns false when
        /// the query cannot be set up or enumeration fails, and otherwise true only if this call
        /// added at least one entry; an empty result set returns false without logging an error.
        /// </summary>
        private static bool DockMethodDell(ref List<Docking_T> DockingList)
        {
            // Declared outside the first try so the enumeration block and its finally clause can
            // reach the collection the query returns.
            ManagementObjectCollection moc = null;
            // Stays false until an entry is added, so a query with no matches yields false even
            // though nothing failed.
            bool bRetVal = false;
            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....Dell Method", 1, string.Empty);
            try
            {
                // Failures while building the scope, query or searcher are caught below and end
                // the method with false before any enumeration starts.
                ManagementScope mgScope = new ManagementScope(WmiGlobals.DellScope);
                ObjectQuery oQuery = new WqlObjectQuery(@"select * from DCIM_Chassis where CreationClassName = 'DCIM_DockingStation'");
                using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(mgScope, oQuery))
                {
                    moc = moSearcher.Get();
                }
            }
            catch (NullReferenceException e)
            {
                // Null-reference and other setup failures are handled alike: logged with the same
                // severity argument, and the method returns false with the list untouched.
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
            catch (Exception e)
            {
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }

            // The second try covers enumeration, where errors from the query itself, such as an
            // unknown class, can surface; its catch below recognizes that case by message.
            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....Enumerating Dell Docking Stations", 1, string.Empty);
            try
            {
                int iIndex = 0;
                // The using statement disposes each ManagementObject at the end of its iteration,
                // so every property must be copied out before the loop moves on.
                foreach (ManagementObject mo in moc)
                using (mo)
                {
                    Docking_T DockingInfo = new Docking_T();

                    // Incremented before any property is read, giving 1-based indices that restart
                    // at 1 in each method of this file: the first station found here is "1", the
                    // second "2".
                    iIndex++;
                    try
                    {
                        // Each property has its own try block so one absent or null value does not
                        // lose the others: a null property makes ToString throw
                        // NullReferenceException, logged at level 2, while a property name the
                        // object lacks raises a ManagementException caught by the general handler
                        // at level 3. Either way the field keeps its default and the entry is
                        // still added.
                        DockingInfo.Name = mo["Name"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.Manufacturer = mo["Manufacturer"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.Model = mo["Model"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.SerialNumber = mo["SerialNumber"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.Version = mo["Version"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.PackageType = mo["PackageType"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.Tag = mo["Tag"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    // Concatenates the two fields as read; Manufacturer "A" and Name "B" give "A
                    // B", and a null field contributes an empty string, so a null Manufacturer
                    // with Name "B" gives " B".
                    DockingInfo.Description = DockingInfo.Manufacturer + " " + DockingInfo.Name;
                    // Marks the entry as coming from a vendor namespace; DockMethodSystemEnclosure
                    // uses WmiGlobals.TrustedSource instead, and the XML method copies the value
                    // from its record.
                    DockingInfo.EIDR = WmiGlobals.VendorSource;
                    // A fixed detection code, different in each method of this file (1, 2, 3, 4,
                    // 25 and 30), which distinguishes the path that produced the entry.
                    DockingInfo.DetectionMethod = "1";
                    DockingInfo.Index = iIndex.ToString();
                    // Set on every entry this method adds, whether or not any property read
                    // succeeded.
                    DockingInfo.__exists = true;

                    DockingList.Add(DockingInfo);

                    // Only a completed iteration sets the result, so the return value reflects
                    // entries actually appended by this call.
                    bRetVal = true;
                }

                // Logs the size of the whole list, which includes any entries the caller added
                // before this call, not just the ones found here.
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(".......Found: " + DockingList.Count.ToString() + " docking stations.", 1, string.Empty);

                return bRetVal;
            }
            catch (Exception e)
            {
                // Matches an exception message of "INVALID CLASS" in any casing, the case where
                // the namespace does not define the queried class, and logs it at level 1 as a
                // note instead of at level 3 as an error.
                if (e.Message.ToUpper() == "INVALID CLASS")
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("Dell details are not available.", 1, string.Empty);
                }
                else
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                }
                return false;
            }
            finally
            {
                // Releases the collection on every exit from the enumeration block, including both
                // return paths.
                moc.Dispose();
            }
        }

        /// <summary>
        /// Reads dock accessory objects from the "v1" sub-namespace of the vendor scope and maps
        /// them onto Docking_T, taking the name from ProductName and the manufacturer from
        /// Publisher. Follows the same setup, enumeration and disposal flow as the method above and
        /// returns true only if this call added an entry.
        /// </summary>
        private static bool DockMethodHP(ref List<Docking_T> DockingList)
        {
            ManagementObjectCollection moc = null;
            bool bRetVal = false;
            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....HP Method", 1, string.Empty);
            try
            {
                // Path.Combine inserts a backslash separator, so a base scope of root\A becomes
                // root\A\v1, the form WMI namespace paths use.
                ManagementScope mgScope = new ManagementScope(Path.Combine(WmiGlobals.HPScope, @"v1"));
                ObjectQuery oQuery = new WqlObjectQuery(@"select * from HP_DockAccessory");
                using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(mgScope, oQuery))
                {
                    moc = moSearcher.Get();
                }
            }
            catch (NullReferenceException e)
            {
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
            catch (Exception e)
            {
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }

            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....Enumerating HP Docking Stations", 1, string.Empty);
            try
            {
                int iIndex = 0;
                // As above, each object is disposed at the end of its iteration.
                foreach (ManagementObject mo in moc)
                using (mo)
                {
                    Docking_T DockingInfo = new Docking_T();

                    iIndex++;

                    try
                    {
                        // Name and Model are both read from ProductName in separate try blocks, so
                        // they end up equal; if the property is missing or null, both stay at
                        // their defaults.
                        DockingInfo.Name = mo["ProductName"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        // The Publisher property serves as the manufacturer for these objects.
                        DockingInfo.Manufacturer = mo["Publisher"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.Model = mo["ProductName"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        // Tag is assigned only after SerialNumber converts without throwing; a
                        // null serial leaves both fields at their defaults.
                        DockingInfo.SerialNumber = mo["SerialNumber"].ToString();
                        DockingInfo.Tag = DockingInfo.SerialNumber;  //Need to copy this into the tag field
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        // The version comes from FirmwarePackageVersion rather than a plain
                        // Version property.
                        DockingInfo.Version = mo["FirmwarePackageVersion"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    // No package type is read from this class, so the literal "n/a" is stored on
                    // every entry.
                    DockingInfo.PackageType = "n/a";

                    // Uses Model rather than Name; since both come from ProductName the text is
                    // the same, e.g. Publisher "A" and ProductName "B" give "A B".
                    DockingInfo.Description = DockingInfo.Manufacturer + " " + DockingInfo.Model;
                    DockingInfo.EIDR = WmiGlobals.VendorSource;
                    DockingInfo.DetectionMethod = "2";
                    DockingInfo.Index = iIndex.ToString();
                    DockingInfo.__exists = true;

                    DockingList.Add(DockingInfo);

                    bRetVal = true;
                }

                // As in the first method, this count covers the whole list, not only this call's
                // entries.
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(".......Found: " + DockingList.Count.ToString() + " docking stations.", 1, string.Empty);

                return bRetVal;
            }
            catch (Exception e)
            {
                if (e.Message.ToUpper() == "INVALID CLASS")
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("HP details are not available.", 1, string.Empty);
                }
                else
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                }
                return false;
            }
            finally
            {
                moc.Dispose();
            }
        }

        /// <summary>
        /// Reads DockInfo objects from the vendor scope. Unlike the other vendor methods, it fixes
        /// the manufacturer itself and drops any object whose InstanceId cannot be read. Returns
        /// true only when at least one object was kept.
        /// </summary>
        private static bool DockMethodLenovo(ref List<Docking_T> DockingList)
        {
            ManagementObjectCollection moc = null;
            bool bRetVal = false;
            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....Lenovo Method", 1, string.Empty);
            try
            {
                ManagementScope mgScope = new ManagementScope(WmiGlobals.LenovoScope);
                ObjectQuery oQuery = new WqlObjectQuery(@"select * from DockInfo");
                using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(mgScope, oQuery))
                {
                    moc = moSearcher.Get();
                }
            }
            catch (NullReferenceException e)
            {
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
            catch (Exception e)
            {
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }

            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....Enumerating Lenovo Docking Stations", 1, string.Empty);
            try
            {
                int iIndex = 0;
                foreach (ManagementObject mo in moc)
                using (mo)
                {
                    Docking_T DockingInfo = new Docking_T();

                    iIndex++;

                    try
                    {
                        // InstanceId doubles as Name and Model. If it cannot be read, the continue
                        // skips the whole object, but iIndex was already incremented, so if the
                        // second of three objects is skipped the kept ones are numbered "1" and
                        // "3".
                        DockingInfo.Name = mo["InstanceId"].ToString();
                        DockingInfo.Model = DockingInfo.Name;
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                        // The continue still leaves the using block, so the skipped object is
                        // disposed like any other.
                        continue;
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                        continue;
                    }

                    try
                    {
                        // The serial number is copied into Tag only when it was read without an
                        // exception.
                        DockingInfo.SerialNumber = mo["SerialNumber"].ToString();
                        DockingInfo.Tag = DockingInfo.SerialNumber;
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        // The firmware version is read from FWVersion.
                        DockingInfo.Version = mo["FWVersion"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        // MachineType is stored as the package type.
                        DockingInfo.PackageType = mo["MachineType"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    // The manufacturer is a fixed literal rather than a value read from the
                    // object, so Description always starts with it, followed by a space and the
                    // InstanceId held in Model.
                    DockingInfo.Manufacturer = "Lenovo";
                    DockingInfo.Description = DockingInfo.Manufacturer + " " + DockingInfo.Model;
                    DockingInfo.EIDR = WmiGlobals.VendorSource;
                    DockingInfo.DetectionMethod = "3";
                    DockingInfo.Index = iIndex.ToString();
                    DockingInfo.__exists = true;

                    DockingList.Add(DockingInfo);

                    bRetVal = true;
                }

                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(".......Found: " + DockingList.Count.ToString() + " docking stations.", 1, string.Empty);

                return bRetVal;
            }
            catch (Exception e)
            {
                if (e.Message.ToUpper() == "INVALID CLASS")
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("Lenovo details are not available.", 1, string.Empty);
                }
                else
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                }
                return false;
            }
            finally
            {
                moc.Dispose();
            }
        }

        /// <summary>
        /// Reads dock component objects from the scope in WmiGlobals.MSScope, mapping name, serial,
        /// version and the first product id; the manufacturer is a fixed literal. Returns true only
        /// if this call added an entry.
        /// </summary>
        private static bool DockMethodSurface(ref List<Docking_T> DockingList)
        {
            ManagementObjectCollection moc = null;
            bool bRetVal = false;
            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....Surface Method", 1, string.Empty);
            try
            {
                ManagementScope mgScope = new ManagementScope(WmiGlobals.MSScope);
                ObjectQuery oQuery = new WqlObjectQuery(@"select * from SurfaceDockComponent");
                using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(mgScope, oQuery))
                {
                    moc = moSearcher.Get();
                }
            }
            catch (NullReferenceException e)
            {
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }
            catch (Exception e)
            {
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                return false;
            }

            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....Enumerating Surface Docking Stations", 1, string.Empty);
            try
            {
                int iIndex = 0;
                foreach (ManagementObject mo in moc)
                using (mo)
                {
                    Docking_T DockingInfo = new Docking_T();

                    iIndex++;

                    try
                    {
                        // DeviceName fills both Name and Model; Model is assigned only after Name
                        // succeeds, so a failed read leaves both at their defaults.
                        DockingInfo.Name = mo["DeviceName"].ToString();
                        DockingInfo.Model = DockingInfo.Name;
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        // The serial number comes from DockSerialNumber and is mirrored into Tag.
                        DockingInfo.SerialNumber = mo["DockSerialNumber"].ToString();
                        DockingInfo.Tag = DockingInfo.SerialNumber;                        
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        DockingInfo.Version = mo["Version"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    try
                    {
                        // ProductId is read as a string array, and only its first element is kept.
                        // A null value gives a null array and throws NullReferenceException on
                        // indexing. An empty array throws IndexOutOfRangeException, and a value
                        // that is not a string array fails the cast; both are caught by the
                        // general handler. In each case PackageType keeps its default.
                        string[] sProductIDs = (string[])mo["ProductId"];

                        DockingInfo.PackageType = sProductIDs[0]; 
                    }
                    catch (NullReferenceException e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                    }
                    catch (Exception e)
                    {
                        Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                    }

                    // Fixed literal manufacturer; Description below joins it with Model, which
                    // holds DeviceName when that was read.
                    DockingInfo.Manufacturer = "Microsoft";
                    DockingInfo.Description = DockingInfo.Manufacturer + " " + DockingInfo.Model;
                    DockingInfo.EIDR = WmiGlobals.VendorSource;
                    // Detection code for this path, distinct from the other methods.
                    DockingInfo.DetectionMethod = "4";
                    DockingInfo.Index = iIndex.ToString();
                    DockingInfo.__exists = true;

                    DockingList.Add(DockingInfo);

                    bRetVal = true;
                }

                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(".......Found: " + DockingList.Count.ToString() + " docking stations.", 1, string.Empty);

                return bRetVal;
            }
            catch (Exception e)
            {
                if (e.Message.ToUpper() == "INVALID CLASS")
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("Surface details are not available.", 1, string.Empty);
                }
                else
                {
                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                }
                return false;
            }
            finally
            {
                moc.Dispose();
            }
        }

        /// <summary>
        /// Scans every Win32_SystemEnclosure instance in the cimv2 scope and adds an entry for each
        /// chassis type of 12 it lists, mapping standard enclosure properties with fallbacks for
        /// Model and Tag. Any failure outside the per-property handlers ends the scan and returns
        /// false, though entries already appended stay in the list.
        /// </summary>
        private static bool DockMethodSystemEnclosure(ref List<Docking_T> DockingList)
        {
            // One counter for all enclosures, so indices run 1, 2, 3 across every matching chassis
            // type this call finds.
            Int32 iIndex = 0;
            bool bRetVal = false;
            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....SystemEnclosure Method", 1, string.Empty);

            try
            {
                // The class path is the scope in WmiGlobals.cimv2Scope followed by
                // ":Win32_SystemEnclosure". GetInstances returns every instance, and both the
                // class and the collection are disposed when the block ends.
                using (ManagementClass mc = new ManagementClass(WmiGlobals.cimv2Scope + @":Win32_SystemEnclosure"))
                using (ManagementObjectCollection moc = mc.GetInstances())
                foreach (ManagementObject mo in moc)
                {
                    // ChassisTypes is an array; a null value makes the foreach throw, and the
                    // outer catch turns that into a false result for the whole method.
                    foreach (ushort cChassisType in (ushort[])mo["ChassisTypes"])
                    {
                        // An enclosure that lists 12 more than once produces one entry per
                        // occurrence, each with its own index.
                        if (cChassisType == 12) //Docking station
                        {
                            Docking_T DockingInfo = new Docking_T();

                            iIndex++;
                            
                            try
                            {
                                DockingInfo.Manufacturer = mo["Manufacturer"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }

                            try
                            {
                                // Model falls back to Caption only when Model is null
                                // (NullReferenceException); a failure of any other kind goes to
                                // the general handler and leaves Model unset.
                                DockingInfo.Model = mo["Model"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                                // The nested try keeps a failed fallback from escaping the outer
                                // handler, so the remaining properties are still read.
                                try
                                {
                                    DockingInfo.Model = mo["Caption"].ToString();
                                }
                                catch (NullReferenceException e1)
                                {
                                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e1.Message, 2, string.Empty);
                                }
                                catch (Exception e1)
                                {
                                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e1.Message, 3, string.Empty);
                                }
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }

                            try
                            {
                                // Description is built from Caption, not Model, e.g. Manufacturer
                                // "A" and Caption "B" give "A B" whatever Model holds; a null
                                // Caption leaves Description unset.
                                DockingInfo.Description = DockingInfo.Manufacturer + " " + mo["Caption"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }           

                            try
                            {
                                // A null serial number leaves SerialNumber at its default; unlike
                                // the vendor methods, this path does not copy it into Tag.
                                DockingInfo.SerialNumber = mo["SerialNumber"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }

                            try
                            {
                                DockingInfo.Version = mo["Version"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }

                            try
                            {
                                // PartNumber is stored as the package type.
                                DockingInfo.PackageType = mo["PartNumber"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }

                            try
                            {
                                // SMBIOSAssetTag is preferred. Only when it is null does the code
                                // try a property named Tag, and a failure there leaves Tag unset.
                                DockingInfo.Tag = mo["SMBIOSAssetTag"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                                try
                                {
                                    DockingInfo.Tag = mo["Tag"].ToString();
                                }
                                catch (NullReferenceException e1)
                                {
                                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e1.Message, 2, string.Empty);
                                }
                                catch (Exception e1)
                                {
                                    Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e1.Message, 3, string.Empty);
                                }
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }

                            try
                            {
                                // Name is read last and is independent of the other fields, so a
                                // failure here affects nothing already set.
                                DockingInfo.Name = mo["Name"].ToString();
                            }
                            catch (NullReferenceException e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2, string.Empty);
                            }
                            catch (Exception e)
                            {
                                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3, string.Empty);
                            }

                            // Reached for every matching chassis type, regardless of which
                            // property reads succeeded.
                            bRetVal = true;
                            // Unlike the vendor methods, these entries carry
                            // WmiGlobals.TrustedSource.
                            DockingInfo.EIDR = WmiGlobals.TrustedSource;
                            DockingInfo.DetectionMethod = "25";
                            DockingInfo.Index = iIndex.ToString();
                            DockingInfo.__exists = true;

                            DockingList.Add(DockingInfo);
                        }
                    }
                }
                // Counts the whole list, including entries added before this call.
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(".......Found: " + DockingList.Count.ToString() + " docking stations.", 1, string.Empty);

                return bRetVal;
            }
            catch (Exception e)
            {
                // Logs at level 1 and returns false; entries added before the failure remain in
                // DockingList.
                Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(".........Error in MethodSystemEnclosure: " + e.Message, 1, string.Empty);
                return false;
            }
        }

        /// <summary>
        /// Builds docking entries from XML-sourced records. It first runs ReadXMLFile and then
        /// CompareXMLtoWMI, then turns each index in giDockingIndices into a Docking_T populated
        /// from goXML. It is the only public method here and has no try block, so exceptions from
        /// those calls or the loop reach the caller. Returns true when giDockingIndices holds at
        /// least one index after the two calls.
        /// </summary>
        public static bool DockMethodXML(ref List<Docking_T> DockingList)
        {
            int iIndex = 0;

            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine("....XML Method", 1, string.Empty);
            // The file is read before the comparison runs, and the loop reads giDockingIndices and
            // goXML only after both calls return.
            ReadXMLFile();
            CompareXMLtoWMI();

            // Each value in giDockingIndices is used as a position in goXML. The running iIndex,
            // not that position, becomes the entry's Index, so positions 4 and 9 yield entries "1"
            // and "2".
            foreach (int i in giDockingIndices)
            {
                iIndex++;

                Docking_T DockingInfo = new Docking_T();
                // Description, EIDR, Manufacturer, Model and Name are copied straight from the
                // record, so EIDR here comes from the record rather than from WmiGlobals.
                DockingInfo.Description = goXML[i].Description;
                DockingInfo.EIDR = goXML[i].EIDR;
                DockingInfo.DetectionMethod = "30";
                DockingInfo.Manufacturer = goXML[i].Manufacturer;
                DockingInfo.Model = goXML[i].Model;
                DockingInfo.Name = goXML[i].Name;
                // The serial number is computed from the position in goXML, and Tag mirrors it.
                DockingInfo.SerialNumber = CalculateDockSN(i);
                DockingInfo.Tag = DockingInfo.SerialNumber;
                // Version is derived from the record's PNP value; PackageType is not set on this
                // path.
                DockingInfo.Version = CalculateDockVersion(goXML[i].PNP);
                DockingInfo.Index = iIndex.ToString();
                DockingInfo.__exists = true;

                DockingList.Add(DockingInfo);
            }

            // Counts the whole list, including entries from earlier calls.
            Obvilix.Agent.EndpointInsights.WmiUtilities.Logger.AddLine(".......Found: " + DockingList.Count.ToString() + " docking stations.", 1, string.Empty);

            // Each index adds exactly one entry, so a non-empty giDockingIndices means this call
            // added at least one entry.
            if (giDockingIndices.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
