/*
 * Builds an identifier for the running device from four Base64-encoded SHA-512 digests: one each
 * for the machine name, user name and user domain name, each with its own fixed suffix appended
 * before hashing, and one over hardware details read through WMI. Generate creates a fresh
 * instance, fills every property and returns it. If a WMI step throws, the hardware digest is
 * still computed from whatever values were read before the failure, with empty strings for the
 * rest.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace Obvilix.Core.SystemInformation
{
    /// <summary>
    /// Device identifier
    /// </summary>
    public class DeviceIdentifier
    {
        public String DomainHash
        {
            get;
            set;
        }

        public String UserNameHash
        {
            get;
            set;
        }


        public String MachineNameHash
        {
            get;
            set;
        }

        public String HardwareIdentifier { get; set; }

        /// <summary>
        /// Generate device identifier
        /// </summary>
        public static DeviceIdentifier Generate()
        {
            DeviceIdentifier identifier = new DeviceIdentifier();

            // Compute the hashs
            SHA512CryptoServiceProvider hashProvider = new SHA512CryptoServiceProvider();
            // Each field gets a different suffix, so the same text in two fields still yields
            // different digests; the 64-byte SHA-512 output becomes an 88-character Base64 string.
            byte[] preDashBarHash = hashProvider.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "0qtF50fiJ5"));
            identifier.MachineNameHash = Convert.ToBase64String(preDashBarHash);

            preDashBarHash = hashProvider.ComputeHash(Encoding.UTF8.GetBytes(Environment.UserName + "mQ1UHWLFiOJP"));
            identifier.UserNameHash = Convert.ToBase64String(preDashBarHash);

            preDashBarHash = hashProvider.ComputeHash(Encoding.UTF8.GetBytes(Environment.UserDomainName + "KHf3VynxNx"));
            identifier.DomainHash = Convert.ToBase64String(preDashBarHash);

            String serialNumber = "";
            String modelNumber = "";
            String machineHostName = "";
            String oldMachineAdvertID = "";

            List<String> preDashBar = new List<String>();

            // Use the WMI to get the computer hardware identifier if  available
            try
            {
                ManagementScope managementScope = new ManagementScope(@"root\cimv2");
                managementScope.Connect();
                ObjectQuery objectQuery = new ObjectQuery("select SerialNumber from Win32_Bios");
                // With several BIOS rows the last serial wins; a missing value becomes null, which
                // the later concatenation treats as empty.
                foreach (ManagementObject mo in new ManagementObjectSearcher(managementScope, objectQuery).Get())
                    serialNumber = mo["SerialNumber"]?.ToString();

                objectQuery = new ObjectQuery("select * from Win32_ComputerSystem");
                // The same last-row-wins rule applies here; manufacturer and model are trimmed.
                foreach (ManagementObject mo in new ManagementObjectSearcher(managementScope, objectQuery).Get())
                {
                    machineHostName = mo["Manufacturer"]?.ToString()?.Trim();
                    modelNumber = mo["Model"]?.ToString()?.Trim();
                }
            }
            catch (Exception) // WMI not available here: no hardware part in the identifier
            {
            }

            if (!String.IsNullOrEmpty(oldMachineAdvertID))
                identifier.HardwareIdentifier = oldMachineAdvertID;
            else
            {
                // Values are joined with no separator, so model "AB" with serial "C" hashes the
                // same as model "A" with serial "BC".
                byte[] hardwareIdHash = hashProvider.ComputeHash(Encoding.UTF8.GetBytes(machineHostName + modelNumber + serialNumber + "TrV4ur0RVK8B1M2irZbbIiRTjLdhjck"));
                identifier.HardwareIdentifier = Convert.ToBase64String(hardwareIdHash);
            }

            return identifier;
        }
    }
}
