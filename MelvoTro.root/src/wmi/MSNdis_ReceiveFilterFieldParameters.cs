/*
 * Wraps MSNdis_ReceiveFilterFieldParameters instances from Root\WMI. GetInstances connects to the
 * named computer and returns one wrapper per query result. The properties mix three forms of
 * access: uint? values read with as-casts, byte arrays converted through
 * CIM_VolatileStorage.ToNullableByteArray, and an untyped Header. Setters change only the wrapped
 * object, and this class never sends them back to WMI.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_ReceiveFilterFieldParameters
    {
        public ManagementObject ManagementObject { get; set; }


        public byte?[] FieldByteArrayValue
        {
            get
            {
                // Uses the shared helper to turn the raw value into a byte?[].
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["FieldByteArrayValue"]);
            }
            set
            {
                // The array is stored as given, with no conversion back to the form the getter
                // reads.
                ManagementObject["FieldByteArrayValue"] = value;
            }
        }

        public uint? Flags
        {
            get
            {
                // Null if the value is missing or is not a boxed uint.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        public uint? FrameHeader
        {
            get
            {
                return ManagementObject["FrameHeader"] as uint?;
            }
            set
            {
                ManagementObject["FrameHeader"] = value;
            }
        }

        public object Header
        {
            get
            {
                // Returned as the raw WMI value, leaving the cast to the caller.
                return ManagementObject["Header"];
            }
            set
            {
                ManagementObject["Header"] = value;
            }
        }

        public uint? MacHeaderField
        {
            get
            {
                return ManagementObject["MacHeaderField"] as uint?;
            }
            set
            {
                ManagementObject["MacHeaderField"] = value;
            }
        }

        public uint? ReceiveFilterTest
        {
            get
            {
                return ManagementObject["ReceiveFilterTest"] as uint?;
            }
            set
            {
                ManagementObject["ReceiveFilterTest"] = value;
            }
        }

        public byte?[] ResultByteArrayValue
        {
            get
            {
                // Same helper conversion as FieldByteArrayValue, applied to a different property.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ResultByteArrayValue"]);
            }
            set
            {
                ManagementObject["ResultByteArrayValue"] = value;
            }
        }

        public MSNdis_ReceiveFilterFieldParameters(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_ReceiveFilterFieldParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_ReceiveFilterFieldParameters>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Throws on connection failure before the query is built.
            sc.Connect();
            string QueryString = @"select * from MSNdis_ReceiveFilterFieldParameters";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            // connectTimeout is read as minutes, so the default 20 gives a 20-minute timeout on
            // the search.
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_ReceiveFilterFieldParameters(m));
            }

            return list;
        }
    }
}
