/*
 * Wraps one Win32_UserProfile WMI object with typed properties and exposes its ChangeOwner method.
 * GetInstances connects to root\cimv2 on a given computer, runs a select with an optional WQL
 * condition, and wraps each result; it disposes the searcher and the collection through using
 * blocks. The timestamp properties convert between WMI's DMTF datetime strings and DateTime? on
 * every get and set, while the folder properties pass through as untyped objects. Setters alter
 * only the local object, and ChangeOwner acts on the specific profile that the wrapper holds.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// WMI Class Win32_UserProfile
    /// </summary>
    public class Win32_UserProfile
    {
        /// <summary>
        /// Every property and ChangeOwner dereference this object, so it must hold a profile
        /// instance, such as one returned by GetInstances, before any member is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ManagementObject.AppDataRoaming
        /// </summary>
        public object AppDataRoaming
        {
            // The value is returned without a cast, so the caller gets whatever object the indexer
            // holds and must check its runtime type. The same applies to every object-typed
            // property in this class.
            get { return ManagementObject["AppDataRoaming"]; }
            // Any object is stored on the local copy as given, because this class does no type
            // check.
            set { ManagementObject["AppDataRoaming"] = value; }
        }

        /// <summary>
        /// ManagementObject.Contacts
        /// </summary>
        public object Contacts
        {
            get { return ManagementObject["Contacts"]; }
            set { ManagementObject["Contacts"] = value; }
        }

        /// <summary>
        /// ManagementObject.Desktop
        /// </summary>
        public object Desktop
        {
            get { return ManagementObject["Desktop"]; }
            set { ManagementObject["Desktop"] = value; }
        }

        /// <summary>
        /// ManagementObject.Documents
        /// </summary>
        public object Documents
        {
            get { return ManagementObject["Documents"]; }
            set { ManagementObject["Documents"] = value; }
        }

        /// <summary>
        /// ManagementObject.Downloads
        /// </summary>
        public object Downloads
        {
            get { return ManagementObject["Downloads"]; }
            set { ManagementObject["Downloads"] = value; }
        }

        /// <summary>
        /// ManagementObject.Favorites
        /// </summary>
        public object Favorites
        {
            get { return ManagementObject["Favorites"]; }
            set { ManagementObject["Favorites"] = value; }
        }

        /// <summary>
        /// ManagementObject.HealthStatus
        /// </summary>
        public byte? HealthStatus
        {
            // The as byte? cast returns null unless the value is boxed exactly as a byte, so a
            // value held as a wider integer type reads as null.
            get { return ManagementObject["HealthStatus"] as byte?; }
            set { ManagementObject["HealthStatus"] = value; }
        }

        /// <summary>
        /// ManagementObject.LastAttemptedProfileDownloadTime
        /// </summary>
        public DateTime? LastAttemptedProfileDownloadTime
        {
            get
            { 
                // The null check keeps a missing value from reaching the converter, so an absent
                // timestamp becomes a null DateTime?. A DMTF string of the form
                // yyyymmddHHMMSS.mmmmmmsUUU, where sUUU is the sign and the UTC offset in minutes,
                // is parsed into a DateTime in local time.
                if(ManagementObject["LastAttemptedProfileDownloadTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAttemptedProfileDownloadTime"] as string);
                else
                    return null;
            }
            // A non-null value is turned into a DMTF string by ToDmtfDateTime, which writes the
            // UTC offset into the trailing sUUU part. A null clears the property on the local
            // copy.
            set { ManagementObject["LastAttemptedProfileDownloadTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// ManagementObject.LastAttemptedProfileUploadTime
        /// </summary>
        public DateTime? LastAttemptedProfileUploadTime
        {
            get
            { 
                // Uses the same conversion as LastAttemptedProfileDownloadTime. The indexer is
                // read twice, once for the null check and once for the conversion.
                if(ManagementObject["LastAttemptedProfileUploadTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAttemptedProfileUploadTime"] as string);
                else
                    return null;
            }
            set { ManagementObject["LastAttemptedProfileUploadTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// ManagementObject.LastBackgroundRegistryUploadTime
        /// </summary>
        public DateTime? LastBackgroundRegistryUploadTime
        {
            get
            { 
                // Follows the same DMTF-to-DateTime pattern; the value reaches the converter
                // through an as string cast.
                if(ManagementObject["LastBackgroundRegistryUploadTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastBackgroundRegistryUploadTime"] as string);
                else
                    return null;
            }
            set { ManagementObject["LastBackgroundRegistryUploadTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// ManagementObject.LastDownloadTime
        /// </summary>
        public DateTime? LastDownloadTime
        {
            get
            { 
                if(ManagementObject["LastDownloadTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastDownloadTime"] as string);
                else
                    return null;
            }
            set { ManagementObject["LastDownloadTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// ManagementObject.LastUploadTime
        /// </summary>
        public DateTime? LastUploadTime
        {
            get
            { 
                // Follows the same null-guarded conversion; a null stored value yields a null
                // DateTime?.
                if(ManagementObject["LastUploadTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastUploadTime"] as string);
                else
                    return null;
            }
            set { ManagementObject["LastUploadTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// ManagementObject.LastUseTime
        /// </summary>
        public DateTime? LastUseTime
        {
            get
            { 
                if(ManagementObject["LastUseTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastUseTime"] as string);
                else
                    return null;
            }
            // Writing a DateTime stores its DMTF form, and writing null removes the value on the
            // local copy only.
            set { ManagementObject["LastUseTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// ManagementObject.Links
        /// </summary>
        public object Links
        {
            get { return ManagementObject["Links"]; }
            set { ManagementObject["Links"] = value; }
        }

        /// <summary>
        /// ManagementObject.Loaded
        /// </summary>
        public bool? Loaded
        {
            // A null result means the value was absent or was not a boxed bool.
            get { return ManagementObject["Loaded"] as bool?; }
            set { ManagementObject["Loaded"] = value; }
        }

        /// <summary>
        /// ManagementObject.LocalPath
        /// </summary>
        public string LocalPath
        {
            get { return ManagementObject["LocalPath"] as string; }
            set { ManagementObject["LocalPath"] = value; }
        }

        /// <summary>
        /// ManagementObject.Music
        /// </summary>
        public object Music
        {
            get { return ManagementObject["Music"]; }
            set { ManagementObject["Music"] = value; }
        }

        /// <summary>
        /// ManagementObject.Pictures
        /// </summary>
        public object Pictures
        {
            get { return ManagementObject["Pictures"]; }
            set { ManagementObject["Pictures"] = value; }
        }

        /// <summary>
        /// ManagementObject.RefCount
        /// </summary>
        public uint? RefCount
        {
            // The value is read only if it was boxed exactly as uint; any other integer type gives
            // null.
            get { return ManagementObject["RefCount"] as uint?; }
            set { ManagementObject["RefCount"] = value; }
        }

        /// <summary>
        /// ManagementObject.RoamingConfigured
        /// </summary>
        public bool? RoamingConfigured
        {
            get { return ManagementObject["RoamingConfigured"] as bool?; }
            set { ManagementObject["RoamingConfigured"] = value; }
        }

        /// <summary>
        /// ManagementObject.RoamingPath
        /// </summary>
        public string RoamingPath
        {
            get { return ManagementObject["RoamingPath"] as string; }
            set { ManagementObject["RoamingPath"] = value; }
        }

        /// <summary>
        /// ManagementObject.RoamingPreference
        /// </summary>
        public bool? RoamingPreference
        {
            get { return ManagementObject["RoamingPreference"] as bool?; }
            set { ManagementObject["RoamingPreference"] = value; }
        }

        /// <summary>
        /// ManagementObject.SavedGames
        /// </summary>
        public object SavedGames
        {
            get { return ManagementObject["SavedGames"]; }
            set { ManagementObject["SavedGames"] = value; }
        }

        /// <summary>
        /// ManagementObject.Searches
        /// </summary>
        public object Searches
        {
            get { return ManagementObject["Searches"]; }
            set { ManagementObject["Searches"] = value; }
        }

        /// <summary>
        /// ManagementObject.SID
        /// </summary>
        public string SID
        {
            // The SID is read as a string, and a non-string value reads as null.
            get { return ManagementObject["SID"] as string; }
            set { ManagementObject["SID"] = value; }
        }

        /// <summary>
        /// ManagementObject.Special
        /// </summary>
        public bool? Special
        {
            get { return ManagementObject["Special"] as bool?; }
            set { ManagementObject["Special"] = value; }
        }

        /// <summary>
        /// ManagementObject.StartMenu
        /// </summary>
        public object StartMenu
        {
            get { return ManagementObject["StartMenu"]; }
            set { ManagementObject["StartMenu"] = value; }
        }

        /// <summary>
        /// ManagementObject.Status
        /// </summary>
        public uint? Status
        {
            // The status is read as uint? under the same exact-type rule as RefCount.
            get { return ManagementObject["Status"] as uint?; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>
        /// ManagementObject.Videos
        /// </summary>
        public object Videos
        {
            get { return ManagementObject["Videos"]; }
            set { ManagementObject["Videos"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win32_UserProfile"/> class.
        /// </summary>
        /// <param name="obj">The wmi object.</param>
        public Win32_UserProfile(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets wmi class instances.
        /// </summary>
        /// <param name="computerName">ComputerName to connect</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">Connection timeout.</param>
        /// <returns>Class instances</returns>
        public static IList<Win32_UserProfile> GetInstances(string computerName = "." ,string filter = "" ,  int connectTimeout = 20)
        {
            var entities = new List<Win32_UserProfile>();
            // The path is \\computerName\root\cimv2, and the default "." targets the local
            // machine.
            var thisScope = new ManagementScope( @"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query is built, so connection or access failures raise an
            // exception here.
            thisScope.Connect();
            // The filter is appended verbatim: "Loaded = TRUE" yields "select * from
            // Win32_UserProfile where Loaded = TRUE", and an empty filter selects every profile.
            var path = new ObjectQuery("select * from Win32_UserProfile" + ((!string.IsNullOrEmpty(filter))? " where "+filter:""));
            // The nested using blocks dispose the collection and then the searcher when control
            // leaves them, even if enumeration throws. The wrapped objects stay referenced by the
            // list.
            using (var searcher = new ManagementObjectSearcher(thisScope, path))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 gives 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var queryCollection = searcher.Get())
                {
                    foreach (var o in queryCollection)
                    {
                        var wmi = (ManagementObject) o;
                        entities.Add(new Win32_UserProfile(wmi));
                    }
                }
            }
            // An empty list, not null, is returned when no profile matches.
            return entities;
        }

        /// <summary>
        /// Method ChangeOwner
        /// </summary>
        public uint? ChangeOwner(uint? Flags, string NewOwnerSID)
        {
            // The parameters are taken from this instance, so ChangeOwner targets the profile that
            // this wrapper holds.
            var inParams = ManagementObject.GetMethodParameters("ChangeOwner");

            // Flags is stored boxed as uint, or as null when it has no value; a null is passed as
            // null, not as zero.
            inParams["Flags"] = Flags;
            // The SID string is passed as given, with no format check in this method.
            inParams["NewOwnerSID"] = NewOwnerSID;

            // The method runs synchronously with null options. WMI-level errors surface as
            // exceptions, and the method's own outcome comes back in the output parameters.
            var outParams = ManagementObject.InvokeMethod("ChangeOwner", inParams, null);
            // The status code comes back as uint?, which is null when ReturnValue is missing or is
            // not a boxed uint.
            return outParams["ReturnValue"] as uint?;
        }
    }
}
