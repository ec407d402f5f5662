/*
 * Wraps one instance of the WMI class SoftwareLicensingTokenActivationLicense from root\cimv2 and
 * exposes its properties as typed accessors that read and write through the held ManagementObject.
 * GetInstances connects to a machine, runs a WQL select with an optional where clause and wraps
 * each result. Uninstall calls the WMI method of that name on the wrapped instance. Setters change
 * only the in-memory object, since nothing here calls Put.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     The SoftwareLicensingTokenActivationLicense class represents a license extracted from the SPLA that is saved to the local machine.
    public class SoftwareLicensingTokenActivationLicense
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.string
        public string AdditionalInfo
        {
            get
            {
                return ManagementObject["AdditionalInfo"] as string;
            }
            set
            {
                ManagementObject["AdditionalInfo"] = value;
            }
        }

        // property.declaration from property.uint
        public System.Nullable<uint> AuthorizationStatus
        {
            get
            {
                // A C# "as" cast to uint? gives null both when the property is unset and when the
                // boxed value is of another numeric type, such as ushort.
                return ManagementObject["AuthorizationStatus"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["AuthorizationStatus"] = value;
            }
        }

        // property.declaration from property.string
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        // property.declaration from property.datetime
        /// <summary>The property value is either a System.Nullable `DateTime` value or <c>null</c> if the propery value was not set.</summary>
        public System.Nullable<System.DateTime> ExpirationDate
        {
            get
            {
                // A null value is returned as null because ManagementDateTimeConverter.ToDateTime
                // expects a DMTF datetime string to parse.
                if ((ManagementObject["ExpirationDate"] != null))
                {
                    return new System.Nullable<System.DateTime>(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["ExpirationDate"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["ExpirationDate"] = value;
            }
        }

        // property.declaration from property.string
        public string ID
        {
            get
            {
                return ManagementObject["ID"] as string;
            }
            set
            {
                ManagementObject["ID"] = value;
            }
        }

        // property.declaration from property.string
        public string ILID
        {
            get
            {
                return ManagementObject["ILID"] as string;
            }
            set
            {
                ManagementObject["ILID"] = value;
            }
        }

        // property.declaration from property.uint
        public System.Nullable<uint> ILVID
        {
            get
            {
                return ManagementObject["ILVID"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ILVID"] = value;
            }
        }

        // Constructor.declaration
        public SoftwareLicensingTokenActivationLicense(System.Management.ManagementObject obj)
        {
            // There is no null check, so a null obj shows up later as a NullReferenceException in
            // the first accessor or method call.
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<SoftwareLicensingTokenActivationLicense> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<SoftwareLicensingTokenActivationLicense>();

            // The default computerName "." builds the path \\.\root\cimv2, which is the local
            // machine. Connect opens the connection at this point, so an unreachable host or a
            // refused login fails before any query runs.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from SoftwareLicensingTokenActivationLicense";
            // The filter is inserted verbatim as WQL. For example, "ID = 'a'" produces "select *
            // from SoftwareLicensingTokenActivationLicense where ID = 'a'". A null or empty filter
            // selects every instance.
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            var searcher = new ManagementObjectSearcher(managementScope, queryObject);
            // TimeSpan(hours, minutes, seconds) reads connectTimeout as minutes, so the default of
            // 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query here. If nothing matches, the returned list is empty rather than
            // null.
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new SoftwareLicensingTokenActivationLicense(obj));
            }

            return instances;
        }

        // Method Uninstall
        public System.Nullable<uint> Uninstall()
        {
            // GetMethodParameters returns the input-parameter object that InvokeMethod needs, even
            // when no inputs are filled in.
            var inParams = ManagementObject.GetMethodParameters("Uninstall");
            var outParams = ManagementObject.InvokeMethod("Uninstall", inParams, null);
            // The result is null if ReturnValue is missing or is not a boxed uint.
            var result = outParams.Properties["ReturnValue"].Value as System.Nullable<uint>;
            return result;
        }
    }
}
