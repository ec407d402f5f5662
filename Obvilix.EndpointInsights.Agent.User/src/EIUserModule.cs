using Obvilix.Agent.EndpointInsights.WmiUtilities;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Reflection;

namespace Obvilix.EndpointInsights.Agent.User
{
    /// <summary>
    /// The per-user collectors and the schema of the user classes. Each collector runs as the
    /// signed-in user, appends the records it finds (with __exists set) to the caller's list and
    /// returns its error messages; it never throws.
    /// </summary>
    static class EIUserModule
    {
        /// <summary>
        /// The printers the user sees (Win32_Printer in the user's session).
        /// </summary>
        public static List<string> ESP_UserPrinterDetails(ref List<UserPrinter_T> printers)
        {
            List<string> errors = new List<string>();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(WmiGlobals.cimv2Scope, "SELECT * FROM Win32_Printer"))
                {
                    foreach (ManagementObject printer in searcher.Get())
                    {
                        UserPrinter_T record = new UserPrinter_T();
                        record.UserDomain = Logger.CurrentUserDomain;
                        record.UserName = Logger.CurrentUserName;
                        record.DeviceId = Text(printer["DeviceID"], record.DeviceId);
                        record.PortName = Text(printer["PortName"], record.PortName);
                        record.DriverName = Text(printer["DriverName"], record.DriverName);
                        record.Location = Text(printer["Location"], record.Location);
                        record.Comment = Text(printer["Comment"], record.Comment);
                        record.ServerName = Text(printer["ServerName"], record.ServerName);
                        record.ShareName = Text(printer["ShareName"], record.ShareName);
                        record.IsNetworkPrinter = Text(printer["Network"], record.IsNetworkPrinter);
                        record.IsDefaultPrinter = Text(printer["Default"], record.IsDefaultPrinter);
                        Logger.AddLine("........Printer: " + record.DeviceId, 1);
                        record.__exists = true;
                        printers.Add(record);
                    }
                }
            }
            catch (Exception e)
            {
                AddError(errors, MethodBase.GetCurrentMethod().Name, e);
            }
            return errors;
        }

        /// <summary>
        /// The drives the user sees, mapped network drives included (Win32_LogicalDisk in the
        /// user's session).
        /// </summary>
        public static List<string> ESP_UserDriveDetails(ref List<UserDrive_T> drives)
        {
            List<string> errors = new List<string>();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(WmiGlobals.cimv2Scope, "SELECT * FROM Win32_LogicalDisk"))
                {
                    foreach (ManagementObject disk in searcher.Get())
                    {
                        UserDrive_T record = new UserDrive_T();
                        record.UserDomain = Logger.CurrentUserDomain;
                        record.UserName = Logger.CurrentUserName;
                        record.DeviceID = Text(disk["DeviceID"], record.DeviceID);
                        record.Name = Text(disk["Name"], record.Name);
                        record.Compressed = Text(disk["Compressed"], record.Compressed);
                        record.Description = Text(disk["Description"], record.Description);
                        record.FileSystem = Text(disk["FileSystem"], record.FileSystem);
                        record.ProviderName = Text(disk["ProviderName"], record.ProviderName);
                        record.VolumeName = Text(disk["VolumeName"], record.VolumeName);
                        record.VolumeSerialNumber = Text(disk["VolumeSerialNumber"], record.VolumeSerialNumber);
                        record.FreeSpace = Convert.ToUInt64(disk["FreeSpace"] ?? 0UL);
                        record.Size = Convert.ToUInt64(disk["Size"] ?? 0UL);
                        if (disk["DriveType"] != null && WmiGlobals.Win32_LogicalDiskDriveTypes.TryGetValue(Convert.ToUInt32(disk["DriveType"]), out string driveType))
                        {
                            record.DriveType = driveType;
                        }
                        if (disk["MediaType"] != null && WmiGlobals.Win32_LogicalDiskMediaTypes.TryGetValue(Convert.ToUInt32(disk["MediaType"]), out string mediaType))
                        {
                            record.MediaType = mediaType;
                        }
                        Logger.AddLine("........Drive: " + record.DeviceID, 1);
                        record.__exists = true;
                        drives.Add(record);
                    }
                }
            }
            catch (Exception e)
            {
                AddError(errors, MethodBase.GetCurrentMethod().Name, e);
            }
            return errors;
        }

        /// <summary>
        /// The programs installed for the user only (HKCU Uninstall, both registry views); entries
        /// without a DisplayName are not programs and are skipped.
        /// </summary>
        public static List<string> ESP_UserARPDetails(ref List<UserARP_T> programs)
        {
            List<string> errors = new List<string>();
            foreach (RegistryView view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            {
                // On a 32-bit OS both views are the same registry.
                if (view == RegistryView.Registry64 && !Environment.Is64BitOperatingSystem)
                {
                    continue;
                }
                string architecture = view == RegistryView.Registry64 ? "x64" : "x86";
                try
                {
                    using (RegistryKey hkcu = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, view))
                    using (RegistryKey uninstall = hkcu.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall"))
                    {
                        if (uninstall == null)
                        {
                            continue;
                        }
                        foreach (string productId in uninstall.GetSubKeyNames())
                        {
                            using (RegistryKey product = uninstall.OpenSubKey(productId))
                            {
                                if (product?.GetValue("DisplayName") == null)
                                {
                                    continue;
                                }
                                // The same product seen through both views is one program.
                                if (programs.Any(p => p.ProductId == productId))
                                {
                                    continue;
                                }
                                UserARP_T record = new UserARP_T();
                                record.UserDomain = Logger.CurrentUserDomain;
                                record.UserName = Logger.CurrentUserName;
                                record.ProductId = productId;
                                record.DisplayName = product.GetValue("DisplayName").ToString();
                                record.InstallDate = product.GetValue("InstallDate", record.InstallDate).ToString();
                                record.Publisher = product.GetValue("Publisher", record.Publisher).ToString();
                                record.Version = product.GetValue("DisplayVersion", record.Version).ToString();
                                record.Architecture = architecture;
                                Logger.AddLine("........Program: " + record.DisplayName, 1);
                                record.__exists = true;
                                programs.Add(record);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    AddError(errors, MethodBase.GetCurrentMethod().Name, e);
                }
            }
            return errors;
        }

        /// <summary>
        /// The user's data sources (HKCU ODBC.INI, "ODBC Data Sources").
        /// </summary>
        public static List<string> ESP_UserODBCDetails(ref List<UserODBC_T> dataSources)
        {
            List<string> errors = new List<string>();
            try
            {
                using (RegistryKey sources = Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources"))
                {
                    if (sources != null)
                    {
                        foreach (string dsn in sources.GetValueNames())
                        {
                            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI\" + dsn))
                            {
                                if (rk == null)
                                {
                                    continue;
                                }
                                UserODBC_T record = new UserODBC_T();
                                record.Name = dsn;
                                record.UserName = Logger.CurrentUserName;
                                record.ClientCertificate = rk.GetValue("ClientCertificate", record.ClientCertificate).ToString();
                                record.Database = rk.GetValue("Database", record.Database).ToString();
                                record.Description = rk.GetValue("Description", record.Description).ToString();
                                record.Driver = rk.GetValue("Driver", record.Driver).ToString();
                                record.Encrypt = rk.GetValue("Encrypt", record.Encrypt).ToString();
                                record.KeystoreAuthentication = rk.GetValue("KeystoreAuthentication", record.KeystoreAuthentication).ToString();
                                record.KeystoreLocation = rk.GetValue("KeystoreLocation", record.KeystoreLocation).ToString();
                                record.KeystorePrincipalId = rk.GetValue("KeystorePrincipalId", record.KeystorePrincipalId).ToString();
                                record.KeystoreSecret = rk.GetValue("KeystoreSecret", record.KeystoreSecret).ToString();
                                record.Server = rk.GetValue("Server", record.Server).ToString();
                                record.TrustedConnection = rk.GetValue("Trusted_Connection", record.TrustedConnection).ToString();
                                record.TrustServerCertificate = rk.GetValue("TrustServerCertificate", record.TrustServerCertificate).ToString();
                                Logger.AddLine("........ODBC Name: " + record.Name, 1);
                                record.__exists = true;
                                dataSources.Add(record);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AddError(errors, MethodBase.GetCurrentMethod().Name, e);
            }
            return errors;
        }

        /// <summary>
        /// Defines one property per public instance field of the record type (__exists excepted),
        /// typed after the field, marks the key properties and saves the class. With
        /// includeInherited false only the fields the type itself declares are taken.
        /// </summary>
        public static void SetClassProperties(ManagementClass wmiClass, Type recordType, bool includeInherited, string[] keys)
        {
            foreach (FieldInfo field in RecordFields(recordType, includeInherited))
            {
                wmiClass.Properties.Add(field.Name, CimTypeOf(field.FieldType), false);
                if (keys.Contains(field.Name))
                {
                    wmiClass.Properties[field.Name].Qualifiers.Add("key", true);
                }
            }
            wmiClass.Put();
        }

        /// <summary>
        /// True when the class has exactly the properties, with the types, that SetClassProperties
        /// gives the record type; false means the class is out of date.
        /// </summary>
        public static bool CompareClassProperties(ManagementClass wmiClass, Type recordType)
        {
            List<FieldInfo> fields = RecordFields(recordType, false);
            List<PropertyData> properties = wmiClass.Properties.Cast<PropertyData>().ToList();
            if (properties.Count != fields.Count)
            {
                return false;
            }
            return fields.All(f => properties.Any(p => p.Name == f.Name && p.Type == CimTypeOf(f.FieldType)));
        }

        private static List<FieldInfo> RecordFields(Type recordType, bool includeInherited)
        {
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | (includeInherited ? 0 : BindingFlags.DeclaredOnly);
            return recordType.GetFields(flags).Where(f => f.Name != "__exists").ToList();
        }

        private static CimType CimTypeOf(Type type)
        {
            if (type == typeof(DateTime)) return CimType.DateTime;
            if (type == typeof(bool)) return CimType.Boolean;
            if (type == typeof(int)) return CimType.SInt32;
            if (type == typeof(uint)) return CimType.UInt32;
            if (type == typeof(long)) return CimType.SInt64;
            if (type == typeof(ulong)) return CimType.UInt64;
            return CimType.String;
        }

        private static string Text(object value, string fallback)
        {
            return value?.ToString() ?? fallback;
        }

        private static void AddError(List<string> errors, string method, Exception e)
        {
            Logger.AddLine(method + ": " + e.Message, 3);
            errors.Add(method + ": " + e.Message);
        }
    }
}
