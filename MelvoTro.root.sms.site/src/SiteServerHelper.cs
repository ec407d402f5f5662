using System;
using System.Management;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// Finds the site of an SMS Provider, for the wrappers called without a site code, and turns the objects that
    /// the provider's methods return into instances the wrappers can hold.
    /// </summary>
    public static class SiteServerHelper
    {
        /// <summary>
        /// Gets the site code of the site whose SMS Provider runs on the given server.
        /// </summary>
        /// <param name="computerName">Server name, for example "."</param>
        /// <returns>The three character site code, or an empty string when the server holds no provider for its site.</returns>
        public static string GetSiteCode(string computerName)
        {
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms");
            scope.Connect();
            ObjectQuery objectQuery = new ObjectQuery("select * from SMS_ProviderLocation where ProviderForLocalSite = true");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            foreach (ManagementObject queryObj in searcher.Get())
            {
                return queryObj["SiteCode"] as string;
            }
            return string.Empty;
        }

        /// <summary>
        /// Copies an embedded object that a method returned into a new instance of its class.
        /// </summary>
        /// <param name="managementClass">The class whose method returned the object.</param>
        /// <param name="obj">The returned object.</param>
        /// <returns>A new instance holding the object's properties.</returns>
        internal static ManagementObject ToInstance(ManagementClass managementClass, ManagementBaseObject obj)
        {
            var instance = managementClass.CreateInstance();
            foreach (PropertyData property in obj.Properties)
                instance[property.Name] = property.Value;
            return instance;
        }

        /// <summary>
        /// Reads a byte array property, which the provider returns as a plain byte array, as the wrappers' nullable bytes.
        /// </summary>
        /// <param name="value">The property's value.</param>
        /// <returns>The bytes, or null when the value is no byte array.</returns>
        internal static byte?[] ToNullableBytes(object value)
        {
            var bytes = value as byte[];
            return bytes == null ? null : Array.ConvertAll(bytes, b => (byte?)b);
        }
    }
}
