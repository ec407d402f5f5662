/*
 * Wraps WMI Win32_NetworkLoginProfile objects in root\cimv2 as typed properties over a
 * ManagementObject. Strings and counts are read with as casts. The account expiry, password
 * expiry, and last logon and logoff times arrive as DMTF datetime strings and are parsed into
 * DateTime, while PasswordAge is parsed as a DMTF interval instead. Setters write back to the same
 * wrapped object. GetInstances connects, runs the optionally filtered query inside using blocks
 * and returns one wrapper per result.
 */
namespace MelvoTro.root.cimv2 { 
    public class Win32_NetworkLoginProfile {
        /// <summary>
        /// Every property below reads and writes this object by WMI property name.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// The stored value is a DMTF datetime string in the yyyymmddHHMMSS.mmmmmmsUUU form, parsed
        /// by ManagementDateTimeConverter.ToDateTime.
        /// </summary>
        public System.Nullable<System.DateTime> AccountExpires {
            get {
                // The null check comes first, so a missing value reads as null instead of reaching
                // the converter.
                if (ManagementObject["AccountExpires"] != null)
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["AccountExpires"] as string);
                else
                    return null;
            }
            set {
                ManagementObject["AccountExpires"] = value;
            }
        }

        public System.Nullable<uint> AuthorizationFlags {
            get {
                // Flag and count properties read as null when missing or when not boxed as uint.
                return ManagementObject["AuthorizationFlags"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["AuthorizationFlags"] = value;
            }
        }

        public System.Nullable<uint> BadPasswordCount {
            get {
                return ManagementObject["BadPasswordCount"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["BadPasswordCount"] = value;
            }
        }

        /// <summary>
        /// String properties use as string, so a value of another type also reads as null.
        /// </summary>
        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }

        public System.Nullable<uint> CodePage {
            get {
                return ManagementObject["CodePage"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["CodePage"] = value;
            }
        }

        public string Comment {
            get {
                return ManagementObject["Comment"] as string;
            }
            set {
                ManagementObject["Comment"] = value;
            }
        }

        public System.Nullable<uint> CountryCode {
            get {
                return ManagementObject["CountryCode"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["CountryCode"] = value;
            }
        }

        public string Description {
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Flags"] = value;
            }
        }

        public string FullName {
            get {
                return ManagementObject["FullName"] as string;
            }
            set {
                ManagementObject["FullName"] = value;
            }
        }

        public string HomeDirectory {
            get {
                return ManagementObject["HomeDirectory"] as string;
            }
            set {
                ManagementObject["HomeDirectory"] = value;
            }
        }

        public string HomeDirectoryDrive {
            get {
                return ManagementObject["HomeDirectoryDrive"] as string;
            }
            set {
                ManagementObject["HomeDirectoryDrive"] = value;
            }
        }

        public System.Nullable<System.DateTime> LastLogoff {
            get {
                // Same null-guarded DMTF conversion as AccountExpires.
                if (ManagementObject["LastLogoff"] != null)
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastLogoff"] as string);
                else
                    return null;
            }
            set {
                ManagementObject["LastLogoff"] = value;
            }
        }

        public System.Nullable<System.DateTime> LastLogon {
            get {
                // Like the other date getters, this reads the indexer twice: once for the null
                // test and once for the conversion.
                if (ManagementObject["LastLogon"] != null)
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastLogon"] as string);
                else
                    return null;
            }
            set {
                ManagementObject["LastLogon"] = value;
            }
        }

        public string LogonHours {
            get {
                return ManagementObject["LogonHours"] as string;
            }
            set {
                ManagementObject["LogonHours"] = value;
            }
        }

        public string LogonServer {
            get {
                return ManagementObject["LogonServer"] as string;
            }
            set {
                ManagementObject["LogonServer"] = value;
            }
        }

        public System.Nullable<ulong> MaximumStorage {
            get {
                // Cast to Nullable<ulong>; a value boxed as uint would read as null, since as does
                // not widen.
                return ManagementObject["MaximumStorage"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["MaximumStorage"] = value;
            }
        }

        public string Name {
            get {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }

        public System.Nullable<uint> NumberOfLogons {
            get {
                return ManagementObject["NumberOfLogons"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["NumberOfLogons"] = value;
            }
        }

        public string Parameters {
            get {
                return ManagementObject["Parameters"] as string;
            }
            set {
                ManagementObject["Parameters"] = value;
            }
        }

        public System.Nullable<System.DateTime> PasswordAge {
            get {
                // The value is a DMTF interval, not a datetime, so ToTimeSpan parses it. Its Ticks
                // then build a DateTime counted from DateTime.MinValue, so an age of 3 days reads
                // as 3 days after that minimum.
                if (ManagementObject["PasswordAge"] != null)
                    return new System.DateTime(System.Management.ManagementDateTimeConverter.ToTimeSpan(ManagementObject["PasswordAge"] as string).Ticks);
                else
                    return null;
            }
            set {
                ManagementObject["PasswordAge"] = value;
            }
        }

        public System.Nullable<System.DateTime> PasswordExpires {
            get {
                // Parsed like AccountExpires; a null value returns null without calling the
                // converter.
                if (ManagementObject["PasswordExpires"] != null)
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["PasswordExpires"] as string);
                else
                    return null;
            }
            set {
                ManagementObject["PasswordExpires"] = value;
            }
        }

        public System.Nullable<uint> PrimaryGroupId {
            get {
                return ManagementObject["PrimaryGroupId"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["PrimaryGroupId"] = value;
            }
        }

        public System.Nullable<uint> Privileges {
            get {
                return ManagementObject["Privileges"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["Privileges"] = value;
            }
        }

        public string Profile {
            get {
                return ManagementObject["Profile"] as string;
            }
            set {
                ManagementObject["Profile"] = value;
            }
        }

        public string ScriptPath {
            get {
                return ManagementObject["ScriptPath"] as string;
            }
            set {
                ManagementObject["ScriptPath"] = value;
            }
        }

        public string SettingID {
            get {
                return ManagementObject["SettingID"] as string;
            }
            set {
                ManagementObject["SettingID"] = value;
            }
        }

        public System.Nullable<uint> UnitsPerWeek {
            get {
                return ManagementObject["UnitsPerWeek"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["UnitsPerWeek"] = value;
            }
        }

        public string UserComment {
            get {
                return ManagementObject["UserComment"] as string;
            }
            set {
                ManagementObject["UserComment"] = value;
            }
        }

        public System.Nullable<uint> UserId {
            get {
                // UserId and PrimaryGroupId both follow the uint rule: null if absent or boxed as
                // another type.
                return ManagementObject["UserId"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["UserId"] = value;
            }
        }

        public string UserType {
            get {
                return ManagementObject["UserType"] as string;
            }
            set {
                ManagementObject["UserType"] = value;
            }
        }

        public string Workstations {
            get {
                return ManagementObject["Workstations"] as string;
            }
            set {
                ManagementObject["Workstations"] = value;
            }
        }

        /// <summary>
        /// Keeps obj by reference with no check, so a null obj makes every getter and setter throw
        /// NullReferenceException.
        /// </summary>
        public Win32_NetworkLoginProfile(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list each call; an empty list means the query matched nothing, while
        /// failures throw.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_NetworkLoginProfile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            
            var result = new System.Collections.Generic.List<Win32_NetworkLoginProfile>();
            
            // computerName fills the \\{0}\root\cimv2 template; the default "." means the local
            // machine.
            System.Management.ManagementScope mScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            // Connect must succeed before the searcher is built; it throws if the connection
            // fails.
            mScope.Connect();

            var queryString = "select * from Win32_NetworkLoginProfile";

            // A null or empty filter means no where clause; otherwise, for example, Name = 'x'
            // yields select * from Win32_NetworkLoginProfile where Name = 'x'.
            if(!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);

            // The using disposes the searcher after the collection, even when enumeration throws.
            using (System.Management.ManagementObjectSearcher mSearcher = new System.Management.ManagementObjectSearcher(mScope, objectQuery))
            {
                // The TimeSpan arguments are hours, minutes, seconds: connectTimeout is minutes,
                // 20 by default, and applies to this search rather than to Connect.
                mSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // This using scopes only the foreach, so the collection is released right after
                // the last result is wrapped.
                using (System.Management.ManagementObjectCollection mCollection = mSearcher.Get())
                    foreach(System.Management.ManagementObject obj in mCollection)
                    {
                        var instance = new Win32_NetworkLoginProfile(obj);

                        // The list keeps each ManagementObject referenced after both using blocks
                        // end.
                        result.Add(instance);
                    }
            }

            return result;
        }
    }
}
