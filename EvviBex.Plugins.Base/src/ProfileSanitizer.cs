/*
 * Clears stored encrypted passwords from serialized profile XML files. TryBlankEncryptedPassword
 * edits a parsed document in memory and reports whether anything changed.
 * BlankEncryptedPasswordsInDirectory parses each file in one folder, skips any whose root is not
 * in the expected data-contract namespace, and rewrites only the files that changed.
 * SanitizeProfileDirectories runs that pass over the Profiles folder and over a second folder
 * restricted to XML files.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Serilog;

namespace EvviBex.Plugins.Base
{
    public class ProfileSanitizer
    {
        /// <summary>
        /// Matches anyType elements that have a type attribute, compared by local name only, whose
        /// value is exactly AutologinData; a prefixed value such as x:AutologinData does not match.
        /// It empties each match's direct EncryptedPassword child, changing the document in place.
        /// Example: two matches, one password already empty and one with text, gives true with one
        /// edit.
        /// </summary>
        public static bool TryBlankEncryptedPassword(XDocument doc, out string updatedXml)
        {
            bool modified = false;

            var autologinElements = doc.Descendants()
                .Where(e =>
                    e.Name.LocalName == "anyType" &&
                    e.Attributes().Any(a => a.Name.LocalName == "type" && a.Value == "AutologinData"));

            foreach (var anyTypeElement in autologinElements)
            {
                var passwordElement = anyTypeElement.Elements()
                    .FirstOrDefault(e => e.Name.LocalName == "EncryptedPassword");

                if (passwordElement != null && !string.IsNullOrEmpty(passwordElement.Value))
                {
                    passwordElement.Value = string.Empty;
                    modified = true;
                }
            }

            // Always return serialized XML, modified or not
            updatedXml = doc.ToString(SaveOptions.DisableFormatting);

            return modified;
        }

        /// <summary>
        /// Only the top level of the folder is searched, and a null or empty pattern means every
        /// file. Errors are caught per file, so one malformed, locked or unreadable file is logged
        /// and the rest are still processed.
        /// </summary>
        public static void BlankEncryptedPasswordsInDirectory(string directoryPath, string searchPattern = "*")
        {
            string targetPattern;

            if (!Directory.Exists(directoryPath))
            {
                Log.Logger.Error("Directory not found: {directoryPath}", directoryPath);
                return;
            }

            if (string.IsNullOrEmpty(searchPattern))
            {
                targetPattern = "*";
            }
            else
            {
                targetPattern = searchPattern;
            }

            var files = Directory.GetFiles(directoryPath, targetPattern, SearchOption.TopDirectoryOnly);

            foreach (var file in files)
            {
                try
                {
                    var content = File.ReadAllText(file);
                    var doc = XDocument.Parse(content);

                    const string expectedNamespace = "http://schemas.datacontract.org/2004/07/EvviBex.Models";
                    if (doc.Root == null || doc.Root.Name.NamespaceName != expectedNamespace)
                    {
                        // We skip it if not, since modification might be unintended and the serializer will fail to deserialize later
                        Log.Logger.Debug("Skipping file '{File}' due to unexpected namespace: {Namespace}", file,
                            doc.Root?.Name.NamespaceName);
                        continue;
                    }

                    // The rewritten text comes from XDocument.ToString, which omits any XML
                    // declaration, and the parse has already dropped the original indentation.
                    if (TryBlankEncryptedPassword(doc, out var updatedXml))
                    {
                        Log.Logger.Debug("Sanitizing encrypted passwords in profile '{File}'...", file);

                        try
                        {
                            // The first IOException gets one retry after 250 ms; if that also
                            // fails, the outer IOException handler logs it and the loop moves on.
                            File.WriteAllText(file, updatedXml);
                        }
                        catch (IOException ioEx)
                        {
                            Log.Logger.Error(ioEx, "IO error saving sanitized profile '{File}'. Trying again...",
                                file);
                            Thread.Sleep(250);
                            File.WriteAllText(file, updatedXml);
                        }
                    }
                }
                catch (IOException ioEx)
                {
                    Log.Logger.Error(ioEx, "IO error sanitizing profile '{File}'", file);
                }
                catch (UnauthorizedAccessException uaEx)
                {
                    Log.Logger.Error(uaEx, "Access denied sanitizing profile '{File}'", file);
                }
                catch (Exception ex)
                {
                    Log.Logger.Error(ex, "Unexpected error sanitizing profile '{File}'", file);
                }
            }
        }

        public static void SanitizeProfileDirectories()
        {
            BlankEncryptedPasswordsInDirectory("C:\\ProgramData\\Obvilix Software\\Configurator\\Profiles");
            // The Profiles folder holds copies named by GUID with no extension, so it uses the
            // default "*"; this second folder is limited to XML files.
            BlankEncryptedPasswordsInDirectory("c:\\Program Files\\Obvilix Software\\Shell", "*.xml");
        }
    }
}
