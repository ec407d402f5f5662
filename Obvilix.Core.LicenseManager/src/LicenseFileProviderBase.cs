using System.Security.AccessControl;
using System.Security.Principal;

namespace Obvilix.Core.LicenseManager;

using LicenseClient;
using Licensing.DataStructures;
using Newtonsoft.Json;
using SystemInformation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Helper class to create a base license provider that persists license data
/// to the file system.
/// </summary>
public abstract class LicenseFileProviderBase : ILicenseProvider
{
    /// <summary>
    /// Semaphore shared between processes that guards access to the license files.
    /// </summary>
    private readonly Semaphore _licenseFileSemaphore = CreateSemaphoreWithSecurity();

    /// <summary>
    /// Create a base license provider that persists license data
    /// to the file system.
    /// </summary>
    protected LicenseFileProviderBase()
    {
    }

    /// <summary>
    /// The license directory is where we will store the license files.
    /// </summary>
    public abstract string LicenseDirectory { get; }

    /// <summary>
    /// The licence server UpdateLicenseAsync() asks for refreshed licences.
    /// </summary>
    public string LicenseServerUri { get; set; } = "https://auth.licensing.example";

    private static Semaphore CreateSemaphoreWithSecurity()
    {
        var semaphore = new Semaphore(1, 1, "RalriLorLicensing");
        var security = new SemaphoreSecurity();
        security.AddAccessRule(new SemaphoreAccessRule(
            new SecurityIdentifier(WellKnownSidType.WorldSid, null),
            SemaphoreRights.FullControl,
            AccessControlType.Allow
        ));
        try
        {
            semaphore.SetAccessControl(security);
        }
        catch (PlatformNotSupportedException)
        {
            // Mono has no Windows access control; the semaphore still serialises access.
        }
        return semaphore;
    }

    /// <inheritdoc />
    public async Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync()
    {
        return await Task.Run(() =>
        {
            var licenses = new List<LicenseManifest<ObvilixLicense>>();

            try
            {
                string[]? licenseFiles = null;

                // We wait for to ensure another process isn't trying to write
                // to the file while we are reading it.
                _licenseFileSemaphore.WaitOne();

                if (Directory.Exists(LicenseDirectory))
                {
                    licenseFiles = Directory.GetFiles(LicenseDirectory, "*.license2");
                }

                // No licenses to find
                if (licenseFiles == null)
                {
                    return licenses;
                }

                // Try to read each license
                foreach (string license in licenseFiles)
                {
                    var licenseJson = string.Empty;

                    // Try to read the license file
                    try
                    {
                        licenseJson = File.ReadAllText(license, Encoding.UTF8);

                        if (string.IsNullOrWhiteSpace(licenseJson))
                            continue;
                    }
                    catch
                    {
                        continue;
                    }

                    // Try to deserialize the license with
                    // the first pass method, which is better if
                    // we are dealing with only a single license
                    try
                    {
                        // Perform the deserialization
                        var loadedLicense = JsonConvert.DeserializeObject<LicenseManifest<ObvilixLicense>>(licenseJson);

                        // Return the loaded license as long as it is deserialized and has the license guid
                        if (loadedLicense != null && loadedLicense.Data?.LicenseGuid != null)
                        {
                            licenses.Add(loadedLicense);
                        }
                    }
                    catch
                    {
                    }

                    // Finally to support backwards compatibility we will check to see if
                    // the license we have found contains an array of licenses to return
                    try
                    {
                        var loadedLicenses = JsonConvert.DeserializeObject<IEnumerable<LicenseManifest<ObvilixLicense>>>(licenseJson);

                        if (loadedLicenses != null)
                        {
                            foreach (var loadedLicense in loadedLicenses)
                            {
                                // Return the loaded license as long as it is deserialized and has the license guid
                                if (loadedLicense != null && loadedLicense.Data?.LicenseGuid != null)
                                {
                                    licenses.Add(loadedLicense);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                _licenseFileSemaphore.Release();
            }

            return licenses;
        });
    }

    /// <summary>
    /// Update the license manifest in the license provider, this is provided to
    /// support permanent association (like tethering offline).
    /// </summary>
    /// <param name="license">The license manifest to be updated, this must match the same license.</param>
    public async Task UpdateLicenseAsync(LicenseManifest<ObvilixLicense> license)
    {
        await Task.Run(() =>
        {
            var licenseGuid = license?.Data?.LicenseGuid;
            if (licenseGuid == null)
                return Task.FromResult(false);

            try
            {
                string[]? licenseFiles = Array.Empty<string>();

                // We wait for to ensure another process isn't trying to write
                // to the file while we are reading it.
                _licenseFileSemaphore.WaitOne();

                if (Directory.Exists(LicenseDirectory))
                {
                    licenseFiles = Directory.GetFiles(LicenseDirectory, "*.license2");
                }

                // No license files to work with
                if (licenseFiles == null)
                {
                    return Task.FromResult(true);
                }

                // Try to search for the license file that matches our license guid
                foreach (var license2 in licenseFiles)
                {
                    var licenseJson = string.Empty;
                    // Try to read existing license contents
                    try
                    {
                        licenseJson = File.ReadAllText(license2, Encoding.UTF8);

                        if (string.IsNullOrWhiteSpace(licenseJson))
                            continue;
                    }
                    catch
                    {
                        continue;
                    }

                    // Try to deserialize the license with
                    // the first pass method, which is better if 
                    // we are dealing with only a single license
                    try
                    {
                        // Perform the deserialization
                        var loadedLicense = JsonConvert.DeserializeObject<LicenseManifest<ObvilixLicense>>(licenseJson);

                        // Only consider the loaded license if it is deserialized and has the license guid
                        if (loadedLicense != null && loadedLicense.Data?.LicenseGuid != null)
                        {
                            // If the license guid matches our license, then we replace the file
                            if (loadedLicense.Data.LicenseGuid == license.Data.LicenseGuid)
                            {
                                File.WriteAllText(license2, JsonConvert.SerializeObject(license));
                            }
                        }

                        // Continue to the next license, as we have successfully deserialized this one
                        continue;
                    }
                    catch
                    {
                    }

                    // Finally to support backwards compatibility we will check to see if
                    // the license we have found contains an array of licenses to return
                    try
                    {
                        var newLicenses = new List<LicenseManifest<ObvilixLicense>>();
                        var loadedLicenses = JsonConvert.DeserializeObject<IEnumerable<LicenseManifest<ObvilixLicense>>>(licenseJson);

                        // Perform a replacement on any licenses we find
                        if (loadedLicenses != null)
                        {
                            foreach (var loadedLicense in loadedLicenses)
                            {
                                // Add it as the new license if the license guid matches
                                if (loadedLicense != null && loadedLicense.Data?.LicenseGuid != null)
                                {
                                    if (loadedLicense.Data.LicenseGuid == license.Data.LicenseGuid)
                                    {
                                        newLicenses.Add(license);
                                        continue;
                                    }
                                }

                                // Otherwise we just add the license back to our list to save
                                if (loadedLicense != null)
                                {
                                    newLicenses.Add(loadedLicense);
                                }
                            }
                        }

                        // Write all of the licenses back to the file
                        File.WriteAllText(license2, JsonConvert.SerializeObject(newLicenses.ToArray()));
                    }
                    catch
                    {
                    }
                }
                return Task.FromResult(true);
            }
            finally
            {
                _licenseFileSemaphore.Release();
            }
        });
    }

    /// <summary>
    /// This method will refresh the stored licenses from the license server.
    /// </summary>
    /// <returns>
    /// The path of the saved license file, or an empty string if no license was updated.
    /// </returns>
    public virtual async Task<string> UpdateLicenseAsync()
    {
        // Create a license client with the default license auth server
        var licenseClient = new LicenseClient(LicenseServerUri);

        // Query for existing license files
        var licenses = await GetLicensesAsync();

        // Loop for each license we have
        foreach (var license in licenses)
        {
            // Get the licenses from the server that match the current license guid
            var updatedLicenses = await licenseClient.GetLicense(DeviceIdentifier.Generate(), license);

            // Save the license to disk if the server responds
            if (updatedLicenses != null && updatedLicenses.Count() > 0)
            {
                return await SaveLicenseAsync(updatedLicenses);
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Save the license manifest to the file system so it is availble
    /// when the license manger runs and checks for existing ones.
    /// </summary>
    /// <param name="licenseManifest">The license manifest to save.</param>
    /// <returns />
    public async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> licenseManifest)
    {
        return await SaveLicenseAsync(new List<LicenseManifest<ObvilixLicense>>() { licenseManifest });
    }

    /// <summary>
    /// Save a list of licenses to the file system so it is availble
    /// when the license manger runs and checks for existing ones.
    /// </summary>
    /// <param name="licenseManifests">The license manifests to save.</param>
    /// <returns />
    public async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> licenseManifests)
    {
        return await Task.Run(() =>
        {
            try
            {
                // We wait for to ensure another process isn't trying to write
                // to the file while we are writing it.
                _licenseFileSemaphore.WaitOne();

                // Make sure the directory exists
                if (!Directory.Exists(LicenseDirectory))
                {
                    Directory.CreateDirectory(LicenseDirectory);
                }

                if (licenseManifests != null && licenseManifests.Count() > 0)
                {
                    // Write the license file
                    var file = Path.Combine(LicenseDirectory, licenseManifests.FirstOrDefault().Data.LicenseGuid.ToString() + ".license2");

                    var licensesJson = JsonConvert.SerializeObject(licenseManifests);

                    File.WriteAllText(file, licensesJson);
                    return file;
                }

                return string.Empty;
            }
            finally
            {
                _licenseFileSemaphore.Release();
            }
        });
    }
}
