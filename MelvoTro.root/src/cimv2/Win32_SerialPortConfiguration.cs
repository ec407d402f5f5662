/*
 * Wraps WMI Win32_SerialPortConfiguration objects in root\cimv2. Flags are exposed as
 * Nullable<bool>; character codes, rates and thresholds as Nullable<uint>; and parity, stop bits
 * and flow-control types as strings. Most getters use as casts, which return null for a value
 * boxed as another type, while the two XOnXOff flow-control getters convert through System.Convert
 * instead. Each instance holds no state beyond the wrapped object, so two wrappers over one object
 * see each other's writes. GetInstances connects, runs the optionally filtered query and wraps
 * every result.
 */
namespace MelvoTro.root.cimv2 { 
    public class Win32_SerialPortConfiguration {
        /// <summary>
        /// The one object all properties read from and write to by name.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        public System.Nullable<bool> AbortReadWriteOnError {
            get {
                // as Nullable<bool> gives null for a missing value and for any value not boxed as
                // bool.
                return ManagementObject["AbortReadWriteOnError"] as System.Nullable<bool>;
            }
            set {
                // Setters update only the local object; a Put on ManagementObject is needed for
                // WMI to see the change.
                ManagementObject["AbortReadWriteOnError"] = value;
            }
        }

        public System.Nullable<uint> BaudRate {
            get {
                // Numeric settings read as null unless the value is boxed exactly as uint.
                return ManagementObject["BaudRate"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["BaudRate"] = value;
            }
        }

        public System.Nullable<bool> BinaryModeEnabled {
            get {
                return ManagementObject["BinaryModeEnabled"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["BinaryModeEnabled"] = value;
            }
        }

        public System.Nullable<uint> BitsPerByte {
            get {
                return ManagementObject["BitsPerByte"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["BitsPerByte"] = value;
            }
        }

        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }

        public System.Nullable<bool> ContinueXMitOnXOff {
            get {
                return ManagementObject["ContinueXMitOnXOff"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["ContinueXMitOnXOff"] = value;
            }
        }

        public System.Nullable<bool> CTSOutflowControl {
            get {
                return ManagementObject["CTSOutflowControl"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["CTSOutflowControl"] = value;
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

        public System.Nullable<bool> DiscardNULLBytes {
            get {
                return ManagementObject["DiscardNULLBytes"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["DiscardNULLBytes"] = value;
            }
        }

        public System.Nullable<bool> DSROutflowControl {
            get {
                return ManagementObject["DSROutflowControl"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["DSROutflowControl"] = value;
            }
        }

        public System.Nullable<bool> DSRSensitivity {
            get {
                return ManagementObject["DSRSensitivity"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["DSRSensitivity"] = value;
            }
        }

        public string DTRFlowControlType {
            get {
                // The flow-control types, Parity and StopBits are strings, so they read through as
                // string.
                return ManagementObject["DTRFlowControlType"] as string;
            }
            set {
                ManagementObject["DTRFlowControlType"] = value;
            }
        }

        public System.Nullable<uint> EOFCharacter {
            get {
                // Character settings are numeric codes held as uint, not chars.
                return ManagementObject["EOFCharacter"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["EOFCharacter"] = value;
            }
        }

        public System.Nullable<uint> ErrorReplaceCharacter {
            get {
                return ManagementObject["ErrorReplaceCharacter"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ErrorReplaceCharacter"] = value;
            }
        }

        public System.Nullable<bool> ErrorReplacementEnabled {
            get {
                return ManagementObject["ErrorReplacementEnabled"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["ErrorReplacementEnabled"] = value;
            }
        }

        public System.Nullable<uint> EventCharacter {
            get {
                return ManagementObject["EventCharacter"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["EventCharacter"] = value;
            }
        }

        public System.Nullable<bool> IsBusy {
            get {
                return ManagementObject["IsBusy"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["IsBusy"] = value;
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

        public string Parity {
            get {
                return ManagementObject["Parity"] as string;
            }
            set {
                ManagementObject["Parity"] = value;
            }
        }

        public System.Nullable<bool> ParityCheckEnabled {
            get {
                return ManagementObject["ParityCheckEnabled"] as System.Nullable<bool>;
            }
            set {
                ManagementObject["ParityCheckEnabled"] = value;
            }
        }

        public string RTSFlowControlType {
            get {
                return ManagementObject["RTSFlowControlType"] as string;
            }
            set {
                ManagementObject["RTSFlowControlType"] = value;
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

        public string StopBits {
            get {
                return ManagementObject["StopBits"] as string;
            }
            set {
                ManagementObject["StopBits"] = value;
            }
        }

        public System.Nullable<uint> XOffCharacter {
            get {
                return ManagementObject["XOffCharacter"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["XOffCharacter"] = value;
            }
        }

        public System.Nullable<uint> XOffXMitThreshold {
            get {
                return ManagementObject["XOffXMitThreshold"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["XOffXMitThreshold"] = value;
            }
        }

        public System.Nullable<uint> XOnCharacter {
            get {
                return ManagementObject["XOnCharacter"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["XOnCharacter"] = value;
            }
        }

        public System.Nullable<uint> XOnXMitThreshold {
            get {
                return ManagementObject["XOnXMitThreshold"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["XOnXMitThreshold"] = value;
            }
        }

        public System.Nullable<uint> XOnXOffInFlowControl {
            get {
                // Read once into v so the null test and the conversion see the same value.
                var v = ManagementObject["XOnXOffInFlowControl"];
                // Convert accepts any IConvertible value: boxed true gives 1, false gives 0 and a
                // boxed int 5 gives 5, while a negative number throws OverflowException and a
                // non-numeric string throws FormatException.
                return v == null ? (System.Nullable<uint>)null : System.Convert.ToUInt32(v);
            }
            set {
                // The setter stores a boxed uint or null, which the Convert path reads back
                // unchanged.
                ManagementObject["XOnXOffInFlowControl"] = value;
            }
        }

        public System.Nullable<uint> XOnXOffOutFlowControl {
            get {
                var v = ManagementObject["XOnXOffOutFlowControl"];
                // Same conversion as XOnXOffInFlowControl: null stays null, and every other value
                // goes through Convert.ToUInt32.
                return v == null ? (System.Nullable<uint>)null : System.Convert.ToUInt32(v);
            }
            set {
                ManagementObject["XOnXOffOutFlowControl"] = value;
            }
        }

        /// <summary>
        /// No copy is made; a null obj makes each property throw NullReferenceException on access.
        /// </summary>
        public Win32_SerialPortConfiguration(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list per call, empty when nothing matches; connection and query failures
        /// throw instead.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_SerialPortConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            
            var result = new System.Collections.Generic.List<Win32_SerialPortConfiguration>();
            
            // "." yields \\.\root\cimv2, the local machine; any other name targets that host.
            System.Management.ManagementScope mScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            // Connect runs first, so a failed connection throws before the query string is built.
            mScope.Connect();

            var queryString = "select * from Win32_SerialPortConfiguration";

            // For example, filter Name = 'x' produces select * from Win32_SerialPortConfiguration
            // where Name = 'x'; a null or empty filter adds nothing.
            if(!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);

            System.Management.ManagementObjectSearcher mSearcher = new System.Management.ManagementObjectSearcher(mScope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) makes the value minutes, 20 by default, set on the
            // search and not on Connect.
            mSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Get runs the query; each object is wrapped in the order enumeration returns it, and
            // an exception mid-loop discards the list.
            foreach(System.Management.ManagementObject obj in mSearcher.Get())
            {
                // The constructor only stores obj, so wrapping makes no further WMI calls.
                var instance = new Win32_SerialPortConfiguration(obj);

                result.Add(instance);
            }

            return result;
        }
    }
}
