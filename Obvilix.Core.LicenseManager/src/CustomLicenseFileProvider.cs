/*
 * Reads, rewrites and saves license manifests held in one chosen file, which is either a JSON file
 * or a zip archive of .license2 JSON files. For a zip, GetLicenseFilePaths extracts the archive
 * into a random temp directory and records it in _zipExpandDirectory. GetLicensesAsync deletes
 * that directory through CleanupTemp when done, while UpdateLicenseAsync edits the extracted files
 * and RezipLicenses then rebuilds the archive from them. The parameterless UpdateLicenseAsync
 * reads the current licenses, asks the license server for replacements and passes the first
 * non-empty answer to SaveLicenseAsync. Each public read, update and save method requires the path
 * to be set and the file to exist.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseClient;
using Obvilix.Core.SystemInformation;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Obvilix.Core.LicenseManager
{
    /// <summary>
    /// Provides access to the custom location license file
    /// </summary>
    public class CustomLicenseFileProvider : ILicenseProvider
    {
        /// <summary>
        /// Temp directory holding the extracted zip contents. GetLicenseFilePaths sets it and
        /// RezipLicenses reads it. CleanupTemp and the LicenseFile setter reset it to empty, and
        /// empty means nothing is extracted.
        /// </summary>
        private string? _zipExpandDirectory = string.Empty;

        private string _licenseFile = string.Empty;

        private CustomLicenseFileProvider()
        {

        }

        /// <summary>
        /// The path is stored unchecked here, unlike in the LicenseFile setter, which rejects other
        /// endings; existence is checked later by each operation.
        /// </summary>
        public CustomLicenseFileProvider(string licenseFile)
        {
            _licenseFile = licenseFile;
        }

        /// <summary>
        /// The licence server UpdateLicenseAsync() asks for refreshed licences.
        /// </summary>
        public string LicenseServerUri { get; set; } = "https://auth.licensing.example";

        /// <summary>
        /// Gets or sets the license file to use
        /// </summary>
        public string LicenseFile
        {
            get { return _licenseFile; }
            set
            {
                // The record of any extracted directory is dropped even when the new value is then
                // rejected.
                _zipExpandDirectory = string.Empty;

                // Only .license2 and .zip endings pass, compared case-insensitively, e.g. "a.ZIP"
                // is accepted while "a.json" or null throws.
                if(value != null && 
                    (value.EndsWith(".license2", StringComparison.OrdinalIgnoreCase) || value.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)))
                {
                    _licenseFile = value;
                }
                else
                {
                    throw new ArgumentException("LicenseFile must have the extension license, license2, or zip.");
                }
            }
        }
        #region Implementation of ILicenseProvider

        /// <inheritdoc />
        public async Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync()
        {
            // The file work runs on the thread pool, so the validation exceptions below surface
            // when the returned task is awaited.
            return await Task.Run(() =>
            {
                if (string.IsNullOrWhiteSpace(_licenseFile))
                    throw new MissingMemberException("License File was not specified for the class.");

                if (!File.Exists(_licenseFile))
                    throw new FileNotFoundException("The specified license file was not found or accessible.");

                var retManifestList = new List<LicenseManifest<ObvilixLicense>>();

                // For a zip this yields every extracted *.license2 file; for any other file it
                // yields the file itself.
                var licenseFilePaths = GetLicenseFilePaths(".license2");

                if (licenseFilePaths == null || licenseFilePaths.Length == 0)
                    return retManifestList;

                foreach (var licenseFile in licenseFilePaths)
                {
                    var fileContents = string.Empty;

                    // Unreadable or blank files are skipped rather than failing the whole read.
                    try
                    {
                        fileContents = File.ReadAllText(licenseFile, Encoding.UTF8);

                        if (string.IsNullOrWhiteSpace(fileContents))
                            continue;
                    }
                    catch
                    {
                        continue;
                    }

                    //try to deserailize the file as a LicenseManifest
                    try
                    {
                        // A file holding a single JSON object parses here, and manifests without a
                        // LicenseGuid are dropped. There is no continue after this block, so the
                        // list attempt below also runs; for an object that attempt throws and the
                        // exception is swallowed.
                        var linkedLicense = JsonConvert.DeserializeObject<LicenseManifest<ObvilixLicense>>(fileContents);

                        if (linkedLicense != null && linkedLicense.Data?.LicenseGuid != null)
                            retManifestList.Add(linkedLicense);
                    }
                    catch
                    {
                        //do nothing.  We'll try again as a list
                    }

                    //now try to deserialize that file as an enumerable
                    try
                    {
                        // A file holding a JSON array parses here after the single-object attempt
                        // failed. Null entries and entries without a LicenseGuid are skipped.
                        var linkedLicense = JsonConvert.DeserializeObject<IEnumerable<LicenseManifest<ObvilixLicense>>>(fileContents);

                        if (linkedLicense == null)
                            continue;

                        foreach (var lmItem in linkedLicense)
                        {
                            if (lmItem != null && lmItem.Data?.LicenseGuid != null)
                                retManifestList.Add(lmItem);
                        }

                        continue;
                    }
                    catch
                    {
                        //do nothing.  continue to loop
                    }
                }

                // Removes the temp directory of an extracted zip before the collected list is
                // returned.
                CleanupTemp();
                return retManifestList;
            });
        }

        /// <inheritdoc />
        public async Task UpdateLicenseAsync(LicenseManifest<ObvilixLicense> license)
        {
            await Task.Run(() =>
            {
                if (string.IsNullOrWhiteSpace(_licenseFile))
                    throw new MissingMemberException("License File was not specified for the class.");

                if (!File.Exists(_licenseFile))
                    throw new FileNotFoundException("The specified license file was not found or accessible.");

                // A manifest without a LicenseGuid cannot be matched against stored ones, so
                // nothing is written.
                Guid? licenseGuid = license?.Data?.LicenseGuid;
                if(licenseGuid == null)
                    return Task.FromResult(false);

                string[]? licenseFilePahts = GetLicenseFilePaths(".license2");
                if (licenseFilePahts == null || licenseFilePahts.Length == 0)
                    return Task.FromResult(true);

                foreach (var licenseFile in licenseFilePahts)
                {
                    string fileContents = string.Empty;

                    try
                    {
                        fileContents = File.ReadAllText(licenseFile, Encoding.UTF8);
                        if (string.IsNullOrWhiteSpace(fileContents))
                            continue;
                    }
                    catch
                    {
                        continue;
                    }

                    //try to deserialize the file as a LicenseManifest
                    try
                    {
                        // A single-object file is rewritten with the new manifest only when its
                        // LicenseGuid matches. In either case the continue skips the list attempt.
                        var linkedLicense = JsonConvert.DeserializeObject<LicenseManifest<ObvilixLicense>>(fileContents);

                        if (linkedLicense != null && linkedLicense.Data?.LicenseGuid != null && linkedLicense.Data.LicenseGuid == license.Data.LicenseGuid)
                        {
                            File.WriteAllText(licenseFile, JsonConvert.SerializeObject(license));
                        }

                        continue;
                    }
                    catch
                    {
                        //do nothing.  We'll try again as a list
                    }

                    try
                    {
                        // An array file is rebuilt in order, swapping each matching entry for the
                        // new manifest and keeping the rest. It is written back even when nothing
                        // matched, and null entries are dropped from it.
                        var newLicenseFileManifest = new List<LicenseManifest<ObvilixLicense>>();
                        var linkedLicense = JsonConvert.DeserializeObject<IEnumerable<LicenseManifest<ObvilixLicense>>>(fileContents);

                        if (linkedLicense == null)
                            continue;

                        foreach (var lmItem in linkedLicense)
                        {
                            if (lmItem != null && lmItem.Data?.LicenseGuid != null && lmItem.Data.LicenseGuid == license.Data.LicenseGuid)
                                newLicenseFileManifest.Add(license);
                            else if(lmItem != null)
                                newLicenseFileManifest.Add(lmItem);
                        }

                        File.WriteAllText(licenseFile, JsonConvert.SerializeObject(newLicenseFileManifest.ToArray()));
                        continue;
                    }
                    catch
                    {
                        //do nothing.  continue to loop
                    }
                }

                // For a zip the edits so far went to the extracted copies, so the archive must be
                // rebuilt from the temp directory or the changes are lost.
                if (_licenseFile != null && _licenseFile.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    //need to re-zip up the directory
                    RezipLicenses();
                }

                return Task.FromResult(true);
            });
        }

        /// <inheritdoc />
        public virtual async Task<string> UpdateLicenseAsync()
        {
            if (string.IsNullOrWhiteSpace(_licenseFile))
                throw new MissingMemberException("License File was not specified for the class.");

            if (!File.Exists(_licenseFile))
                throw new FileNotFoundException("The specified license file was not found or accessible.");

            //check the server for updated licenses
            var licClient = new LicenseClient.LicenseClient(LicenseServerUri);
            var licenses = await GetLicensesAsync();

            //we're only going to fetch 1 license, not any multi-modules.  This should be ok, the other provider should work with each license file
            foreach (var ltItem in licenses)
            {
                // The server is asked per license with this device's identifier. The first license
                // that yields a non-empty result ends the loop, and only that result is saved, so
                // later licenses are not refreshed.
                var updatedLicenses = await licClient.GetLicense(DeviceIdentifier.Generate(), ltItem);

                if (updatedLicenses != null && updatedLicenses.Count() > 0)
                {
                    return await SaveLicenseAsync(updatedLicenses);
                }
            }

            // An empty string means no license produced a refresh, including when no licenses were
            // found.
            return string.Empty;
        }

        /// <inheritdoc />
        public async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> licenseManifest)
        {
            return await SaveLicenseAsync(new List<LicenseManifest<ObvilixLicense>>() { licenseManifest });
        }

        /// <inheritdoc />
        public async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> licenseManifests)
        {
            if (string.IsNullOrWhiteSpace(_licenseFile))
                throw new MissingMemberException("LicenseFile was not specified for the class.");

            if (!File.Exists(_licenseFile))
                throw new FileNotFoundException("The specified license file was not found or accessible.");

            // Count() enumerates the sequence, so a lazy sequence is evaluated here and again when
            // it is serialized.
            if (licenseManifests == null || licenseManifests.Count() <= 0)
                throw new Exception("No valid license manifests were passed in.");

            //we'll just save the manifest directory into the single custom file
            await Task.Run(() =>
            {
                // All manifests are serialized together as one JSON array, the shape that the list
                // branch of the readers parses.
                var jsonSerializedLicense = JsonConvert.SerializeObject(licenseManifests);

                //.license or .license2 - just save it
                if (!_licenseFile.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    // A non-zip file is overwritten whole, so any manifests it held that are not
                    // in the argument are removed.
                    File.WriteAllText(_licenseFile, jsonSerializedLicense);
                    return;
                }

                //must be a zip.  Open the zipfile, and extract the need files (.license2).

                //later versions of activation will send down the license as a .license2 and sig file, and use REST to get permission to download the file
                using ZipArchive archive = System.IO.Compression.ZipFile.Open(_licenseFile, ZipArchiveMode.Update);

                //write out the new license file
                string localFileName = System.IO.Path.Combine(licenseManifests.FirstOrDefault()!.Data!.LicenseGuid.ToString() + ".license2");
                // The entry is named from the first manifest's LicenseGuid, e.g. a guid g gives
                // "g.license2". It is staged in the temp folder so that CreateEntryFromFile can
                // copy it into the archive.
                string localFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), localFileName);
                File.WriteAllText(localFilePath, jsonSerializedLicense);

                archive.CreateEntryFromFile(localFilePath, localFileName);
                // The staging file is removed once the entry is added. The archive itself is
                // written when the using declaration disposes it at the end of the lambda.
                File.Delete(localFilePath);
                return;
            });

            // The configured path is returned in both the plain and the zip case.
            return _licenseFile;
        }

        private string[] GetLicenseFilePaths(string extension = "*")
        {
            if (string.IsNullOrWhiteSpace(_licenseFile))
                throw new MissingMemberException("License File was not specified for the class.");

            if (!File.Exists(_licenseFile))
                throw new FileNotFoundException("The specified license file was not found or accessible.");

            // Turns an extension into a search pattern, e.g. ".license2" becomes "*.license2"; the
            // default "*" is left as is.
            if (!extension.StartsWith("*"))
                extension = "*" + extension;

            //if this is a zip file, extract the bits out, decompress the zip file
            if (_licenseFile != null && _licenseFile.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                //need to extract the .license and .license2 files into temp directory
                _zipExpandDirectory = System.IO.Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                // Each call extracts into a new random directory and overwrites
                // _zipExpandDirectory, so only the latest extraction is tracked for cleanup.
                System.IO.Compression.ZipFile.ExtractToDirectory(_licenseFile, _zipExpandDirectory);

                //now search for all .license and .license2 files
                return System.IO.Directory.GetFiles(_zipExpandDirectory, extension, System.IO.SearchOption.AllDirectories);
            }

            if (_licenseFile == null)
                return new string[0];

            // A plain file is returned as-is; the extension pattern only filters files inside a
            // zip.
            return new string[] { _licenseFile };
        }

        private void RezipLicenses()
        {
            // Does nothing unless the path is a zip and an extraction directory is recorded. The
            // old archive is deleted first because CreateFromDirectory does not overwrite an
            // existing file.
            if ((_licenseFile != null && !_licenseFile.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)) || string.IsNullOrWhiteSpace(_zipExpandDirectory))
                return;

            //delete the old license file
            if (System.IO.File.Exists(_licenseFile))
                File.Delete(_licenseFile);

            //zip up all the files in the temp directory into a single zip file
            System.IO.Compression.ZipFile.CreateFromDirectory(_zipExpandDirectory!, _licenseFile!);

            // The temp directory is no longer needed once the archive is rebuilt.
            CleanupTemp();
        }

        private void CleanupTemp()
        {
            // An empty path means nothing was extracted, so there is nothing to delete.
            if (string.IsNullOrWhiteSpace(_zipExpandDirectory))
                return;

            if (System.IO.Directory.Exists(_zipExpandDirectory))
                System.IO.Directory.Delete(_zipExpandDirectory, true);

            // Reset so that a later RezipLicenses or CleanupTemp does not act on the removed
            // directory.
            _zipExpandDirectory = string.Empty;
        }

        #endregion
    }
}
