/*
 * Reads instances of the WMI class MSFT_ExtendedStatus from the
 * Root\cimv2\Security\MicrosoftVolumeEncryption namespace of a local or remote machine and exposes
 * each one through typed properties. GetInstances connects, runs a WQL select with an optional
 * where clause, and wraps every returned ManagementObject in an MSFT_ExtendedStatus. Each property
 * is a thin view onto the wrapped object: the getter reads the named WMI property and casts it,
 * and the setter writes the value back into the same object, so the wrapper keeps no state of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    public class MSFT_ExtendedStatus
    {
        /// <summary>
        /// Every property reads and writes through this object on each access and nothing is
        /// cached, so replacing it redirects all properties, and a null here makes any later
        /// property access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The getter uses an as cast, so a null WMI value and a value boxed as any type other than
        /// uint both read as null; a value stored as an int, for example, comes back null rather
        /// than throwing.
        /// </summary>
        public uint? CIMStatusCode
        {
            get
            {
                return this.ManagementObject["CIMStatusCode"] as uint?;
            }
            set
            {
                // Setters only change the in-memory ManagementObject; nothing in this class calls
                // Put, so the change reaches WMI only if the caller commits it.
                this.ManagementObject["CIMStatusCode"] = value;
            }
        }
        public string CIMStatusCodeDescription
        {
            get
            {
                return this.ManagementObject["CIMStatusCodeDescription"] as string;
            }
            set
            {
                this.ManagementObject["CIMStatusCodeDescription"] = value;
            }
        }
        public ushort? error_Category
        {
            get
            {
                return this.ManagementObject["error_Category"] as ushort?;
            }
            set
            {
                this.ManagementObject["error_Category"] = value;
            }
        }
        public uint? error_Code
        {
            get
            {
                return this.ManagementObject["error_Code"] as uint?;
            }
            set
            {
                this.ManagementObject["error_Code"] = value;
            }
        }
        public string error_Type
        {
            get
            {
                return this.ManagementObject["error_Type"] as string;
            }
            set
            {
                this.ManagementObject["error_Type"] = value;
            }
        }
        public string error_WindowsErrorMessage
        {
            get
            {
                return this.ManagementObject["error_WindowsErrorMessage"] as string;
            }
            set
            {
                this.ManagementObject["error_WindowsErrorMessage"] = value;
            }
        }
        public string ErrorSource
        {
            get
            {
                return this.ManagementObject["ErrorSource"] as string;
            }
            set
            {
                this.ManagementObject["ErrorSource"] = value;
            }
        }
        public ushort? ErrorSourceFormat
        {
            get
            {
                return this.ManagementObject["ErrorSourceFormat"] as ushort?;
            }
            set
            {
                this.ManagementObject["ErrorSourceFormat"] = value;
            }
        }
        public ushort? ErrorType
        {
            get
            {
                return this.ManagementObject["ErrorType"] as ushort?;
            }
            set
            {
                this.ManagementObject["ErrorType"] = value;
            }
        }
        public string Message
        {
            get
            {
                return this.ManagementObject["Message"] as string;
            }
            set
            {
                this.ManagementObject["Message"] = value;
            }
        }
        /// <summary>
        /// A value that is not a string array, including a null one, reads as null rather than as
        /// an empty array.
        /// </summary>
        public string[] MessageArguments
        {
            get
            {
                return this.ManagementObject["MessageArguments"] as string[];
            }
            set
            {
                this.ManagementObject["MessageArguments"] = value;
            }
        }
        public string MessageID
        {
            get
            {
                return this.ManagementObject["MessageID"] as string;
            }
            set
            {
                this.ManagementObject["MessageID"] = value;
            }
        }
        /// <summary>
        /// Returned without a cast, so the caller gets whatever object WMI supplies for this
        /// property and must check its runtime type before use.
        /// </summary>
        public object original_error
        {
            get
            {
                return this.ManagementObject["original_error"];
            }
            set
            {
                this.ManagementObject["original_error"] = value;
            }
        }
        public string OtherErrorSourceFormat
        {
            get
            {
                return this.ManagementObject["OtherErrorSourceFormat"] as string;
            }
            set
            {
                this.ManagementObject["OtherErrorSourceFormat"] = value;
            }
        }
        public string OtherErrorType
        {
            get
            {
                return this.ManagementObject["OtherErrorType"] as string;
            }
            set
            {
                this.ManagementObject["OtherErrorType"] = value;
            }
        }
        public string OWningEntity
        {
            get
            {
                return this.ManagementObject["OWningEntity"] as string;
            }
            set
            {
                this.ManagementObject["OWningEntity"] = value;
            }
        }
        public ushort? PerceivedSeverity
        {
            get
            {
                return this.ManagementObject["PerceivedSeverity"] as ushort?;
            }
            set
            {
                this.ManagementObject["PerceivedSeverity"] = value;
            }
        }
        public ushort? ProbableCause
        {
            get
            {
                return this.ManagementObject["ProbableCause"] as ushort?;
            }
            set
            {
                this.ManagementObject["ProbableCause"] = value;
            }
        }
        public string ProbableCauseDescription
        {
            get
            {
                return this.ManagementObject["ProbableCauseDescription"] as string;
            }
            set
            {
                this.ManagementObject["ProbableCauseDescription"] = value;
            }
        }
        public string[] RecommendedActions
        {
            get
            {
                return this.ManagementObject["RecommendedActions"] as string[];
            }
            set
            {
                this.ManagementObject["RecommendedActions"] = value;
            }
        }
        /// <summary>
        /// Stores obj as given with no null check; wrapping performs no query of its own.
        /// </summary>
        public MSFT_ExtendedStatus(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns an empty list, not null, when nothing matches; connection and query failures
        /// surface as exceptions from Connect or Get because nothing here catches them.
        /// </summary>
        public static IList<MSFT_ExtendedStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSFT_ExtendedStatus>();
            // With the default computerName "." the path becomes
            // \\.\Root\cimv2\Security\MicrosoftVolumeEncryption, which WMI treats as the local
            // machine; any other value names a remote host.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from MSFT_ExtendedStatus";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as a WQL condition, so it must already be valid
                // WQL: filter "Message IS NOT NULL" yields select * from MSFT_ExtendedStatus where
                // Message IS NOT NULL, while a null or empty filter leaves the select
                // unrestricted.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default
                // 20 gives a 20-minute limit; it governs only the query, because Connect has
                // already run without it.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The searcher and the result collection are disposed when these blocks end, after
                // every object has been wrapped into results.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in collection)
                    {
                        results.Add(new MSFT_ExtendedStatus(wmiObj));
                    }
                }
            }
            return results;
        }
    }
}
