/*
 * Loads and saves shell settings as a JSON file, translating between runtime application objects
 * and plain data classes that hold only their configurable properties. SaveSettings maps each
 * Win32Application and UwpApplication to its data class and writes everything with type names
 * embedded. GetSettings reads those type names back to pick the data class for each entry, then
 * builds the matching runtime objects. The scalar settings and the URL allow list pass straight
 * across in both directions.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace Obvilix.Shell.Settings
{
    public class JsonSettingsProvider : ISettingsProvider
    {
        private string _fileName;

        public JsonSettingsProvider(string fileName)
        {
            _fileName = fileName;
        }

        public ObvilixShellSettings GetSettings()
        {
            // The serializer ignores type names here; they are only read by GetTypeName and
            // compared against the two known data classes.
            var serializer = new JsonSerializer() { TypeNameHandling = TypeNameHandling.None };

            // Throws if the file is missing or its root is not a JSON object.
            var root = JObject.Parse(File.ReadAllText(_fileName));
            var applications = root["Applications"];
            // The list is detached before the root is deserialized, so the serializer never has to
            // fit the typed array, or its wrapper object, into List<object>.
            // incomingSettings.Applications therefore starts as its empty default and is filled by
            // the loop below.
            root.Remove("Applications");

            var incomingSettings = root.ToObject<SerializableObvilixShellSettings>(serializer);

            // A list saved with TypeNameHandling.All is an object holding "$type" and "$values"; a
            // bare array is also accepted.
            if (applications is JObject wrappedApplications)
                applications = wrappedApplications["$values"];

            if (applications is JArray applicationArray)
            {
                // Non-object entries, and entries whose type name matches neither data class, are
                // skipped.
                foreach (var item in applicationArray.Children<JObject>())
                {
                    var typeName = GetTypeName(item);
                    if (typeName == typeof(Win32ApplicationData).FullName)
                        incomingSettings.Applications.Add(item.ToObject<Win32ApplicationData>(serializer));
                    else if (typeName == typeof(UwpApplicationData).FullName)
                        incomingSettings.Applications.Add(item.ToObject<UwpApplicationData>(serializer));
                }
            }

            // The allow list is assigned by reference, so both settings objects share one List
            // instance.
            var outgoingSettings = new ObvilixShellSettings()
            {
                ProcessRunKeys = incomingSettings.ProcessRunKeys,
                RemoveWindowBorders = incomingSettings.RemoveWindowBorders,
                TileWindows = incomingSettings.TileWindows,
                UrlAllowList = incomingSettings.UrlAllowList
            };

            foreach (var app in incomingSettings.Applications)
            {
                switch (app)
                {
                    case Win32ApplicationData win32:
                        outgoingSettings.Applications.Add(new Win32Application()
                        {
                            Arguments = win32.Arguments,
                            CloseBehavior = win32.CloseBehavior,
                            FileName = win32.FileName,
                            LaunchDelay = win32.LaunchDelay,
                            ProcessName = win32.ProcessName,
                            WindowStyle = win32.WindowStyle
                        });
                        break;
                    case UwpApplicationData uwp:
                        // Version.Parse("6.2") leaves the build unset, so 6.2.9200 compares
                        // greater and gets a real UwpApplication. 6.1.7601 fails the test and gets
                        // a placeholder with default properties whose Run does nothing.
                        if (Environment.OSVersion.Version > Version.Parse("6.2"))
                            outgoingSettings.Applications.Add(new UwpApplication()
                            {
                                Arguments = uwp.Arguments,
                                BaseApplicationName = uwp.BaseApplicationName,
                                BaseUserModel = uwp.BaseUserModel,
                                CloseBehavior = uwp.CloseBehavior,
                                Delay = uwp.Delay
                            });
                        else
                            outgoingSettings.Applications.Add(new UwpApplicationWindows7());
                        break;
                    default:
                        break;
                }
            }

            return outgoingSettings;
        }

        public void SaveSettings(ObvilixShellSettings settings)
        {
            var serializableSettings = new SerializableObvilixShellSettings()
            {
                ProcessRunKeys = settings.ProcessRunKeys,
                RemoveWindowBorders = settings.RemoveWindowBorders,
                TileWindows = settings.TileWindows,
                UrlAllowList = settings.UrlAllowList
            };

            foreach (var app in settings.Applications)
            {
                switch (app)
                {
                    case Win32Application win32:
                        serializableSettings.Applications.Add(new Win32ApplicationData()
                        {
                            Arguments = win32.Arguments,
                            CloseBehavior = win32.CloseBehavior,
                            FileName = win32.FileName,
                            LaunchDelay = win32.LaunchDelay,
                            ProcessName = win32.ProcessName,
                            WindowStyle = win32.WindowStyle
                        });
                        break;
                    case UwpApplication uwp:
                        serializableSettings.Applications.Add(new UwpApplicationData()
                        {
                            Arguments = uwp.Arguments,
                            BaseApplicationName = uwp.BaseApplicationName,
                            BaseUserModel = uwp.BaseUserModel,
                            CloseBehavior = uwp.CloseBehavior,
                            Delay = uwp.Delay
                        });
                        break;
                    // Entries of any other type, including the UwpApplicationWindows7 placeholder,
                    // are left out of the file.
                    default:
                        break;

                }
            }

            // TypeNameHandling.All writes a "$type" of the form "Namespace.Type, Assembly" on each
            // object and wraps the list, which is the layout GetSettings unpacks.
            var jsonString = JsonConvert.SerializeObject(serializableSettings, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings() { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All });
            File.WriteAllText(_fileName, jsonString);
        }

        private static string GetTypeName(JObject item)
        {
            // Keeps the text before the first comma, so "Ns.Type, Asm" yields "Ns.Type". A missing
            // or non-string "$type" yields null, which matches no data class.
            var qualifiedName = item["$type"] as JValue;
            var name = qualifiedName?.Value as string;
            return name?.Split(',')[0].Trim();
        }
    }
}
