using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        /// <summary>
        /// Appends one record per system data source (ODBC.INI, "ODBC Data Sources") of each
        /// registry view to the caller's list, the 64-bit view first as for the drivers. It returns
        /// the collected error messages and never throws.
        /// </summary>
        public static List<string> EI_ODBCDetails(ref List<ODBC_T> ODBCList)
        {
            List<string> errors = new List<string>();
            bool x64bitOS = Environment.Is64BitOperatingSystem;

            Logger.AddLine("....Finding ODBC data sources");
            foreach (string arm in new[] { "x64", "x86" })
            {
                // On a 32-bit OS both views are the same registry.
                if ((arm == "x64") && (!x64bitOS))
                {
                    continue;
                }
                Logger.AddLine(".....RegKey: " + arm);
                try
                {
                    using (RegistryKey rkb = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, arm == "x64" ? RegistryView.Registry64 : RegistryView.Registry32))
                    using (RegistryKey sources = rkb.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources"))
                    {
                        // No data source list in this view: nothing to record.
                        if (sources == null)
                        {
                            continue;
                        }
                        foreach (string dsn in sources.GetValueNames())
                        {
                            using (RegistryKey rk = rkb.OpenSubKey("Software\\ODBC\\ODBC.INI\\" + dsn))
                            {
                                if (rk == null)
                                {
                                    continue;
                                }
                                ODBC_T thisODBC = new ODBC_T();
                                thisODBC.Name = dsn;
                                // Machine-wide data sources, as for the drivers.
                                thisODBC.UserName = "Computer";
                                thisODBC.ClientCertificate = rk.GetValue("ClientCertificate", thisODBC.ClientCertificate).ToString();
                                thisODBC.Database = rk.GetValue("Database", thisODBC.Database).ToString();
                                thisODBC.Description = rk.GetValue("Description", thisODBC.Description).ToString();
                                thisODBC.Driver = rk.GetValue("Driver", thisODBC.Driver).ToString();
                                thisODBC.Encrypt = rk.GetValue("Encrypt", thisODBC.Encrypt).ToString();
                                thisODBC.KeystoreAuthentication = rk.GetValue("KeystoreAuthentication", thisODBC.KeystoreAuthentication).ToString();
                                thisODBC.KeystoreLocation = rk.GetValue("KeystoreLocation", thisODBC.KeystoreLocation).ToString();
                                thisODBC.KeystorePrincipalId = rk.GetValue("KeystorePrincipalId", thisODBC.KeystorePrincipalId).ToString();
                                thisODBC.KeystoreSecret = rk.GetValue("KeystoreSecret", thisODBC.KeystoreSecret).ToString();
                                thisODBC.Server = rk.GetValue("Server", thisODBC.Server).ToString();
                                thisODBC.TrustedConnection = rk.GetValue("Trusted_Connection", thisODBC.TrustedConnection).ToString();
                                thisODBC.TrustServerCertificate = rk.GetValue("TrustServerCertificate", thisODBC.TrustServerCertificate).ToString();
                                thisODBC.BitType = arm;
                                Logger.AddLine("........ODBC Name: " + thisODBC.Name);
                                Logger.AddVLine("................Driver: " + thisODBC.Driver);
                                Logger.AddVLine("................Server: " + thisODBC.Server);
                                thisODBC.__exists = true;
                                ODBCList.Add(thisODBC);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                }
            }
            return errors;
        }
    }
}
