/*
 * Wraps one instance of the WMI class MSiSCSI_RedirectPortalInfoClass from Root\WMI. It exposes
 * Active, InstanceName, SessionCount, UniqueAdapterId and the RedirectSessionList array over the
 * held ManagementObject. GetInstances connects to the named machine, selects all instances with an
 * optional where clause, and wraps each result. Scalar properties use nullable casts, and the list
 * property is returned as an untyped object array. Nothing in this class ties SessionCount to the
 * length of RedirectSessionList.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    
    /// <summary>
    /// The following WMI namespace provides classes that relate to this class.
    /// <para><c>root.wmi</c></para>
    /// <para>--.NET Namespace:</para>
    /// <para><c>MelvoTro.root.wmi.MSiSCSI_RedirectPortalInfoClass</c></para>
    /// </summary>
    public class MSiSCSI_RedirectPortalInfoClass
    {
        
        /// <summary>
        /// Gets or sets ManagementObject.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public System.Nullable<bool> Active {
            get {
                // Yields null when the value is absent or not boxed as bool.
                return (this.ManagementObject["Active"] as System.Nullable<bool>);
            }
            set {
                this.ManagementObject["Active"] = value;
            }
        }
        
        public string InstanceName {
            get {
                return (this.ManagementObject["InstanceName"] as string);
            }
            set {
                this.ManagementObject["InstanceName"] = value;
            }
        }
        
        public object[] RedirectSessionList {
            get {
                // The as cast to object[] returns null when the property is empty or when the
                // stored value is not an array that converts to object[]. The elements are
                // returned untyped, and callers must cast them themselves.
                return (this.ManagementObject["RedirectSessionList"] as object[]);
            }
            set {
                // Any object array is accepted and stored on the local ManagementObject only; no
                // type check is made on its elements.
                this.ManagementObject["RedirectSessionList"] = value;
            }
        }
        
        public System.Nullable<uint> SessionCount {
            get {
                // The getter returns this count as stored in WMI and does not check it against the
                // length of RedirectSessionList.
                return (this.ManagementObject["SessionCount"] as System.Nullable<uint>);
            }
            set {
                this.ManagementObject["SessionCount"] = value;
            }
        }
        
        public System.Nullable<ulong> UniqueAdapterId {
            get {
                // The as cast requires a boxed ulong; a value of any other type comes back as
                // null.
                return (this.ManagementObject["UniqueAdapterId"] as System.Nullable<ulong>);
            }
            set {
                this.ManagementObject["UniqueAdapterId"] = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MSiSCSI_RedirectPortalInfoClass" /> class.
        /// </summary>
        /// <param name="obj">
        /// ManagementObject to load data from.
        /// </param>
        public MSiSCSI_RedirectPortalInfoClass(System.Management.ManagementObject obj)
        {
            // There is no null check, so a null argument breaks every accessor later.
            ManagementObject = obj;
        }
        
        public static System.Collections.Generic.IList<MSiSCSI_RedirectPortalInfoClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSiSCSI_RedirectPortalInfoClass> coll = new System.Collections.Generic.List<MSiSCSI_RedirectPortalInfoClass>();
            System.Management.ManagementScope wmiScope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // The connection is made before the searcher timeout is set, so connectTimeout does
            // not apply to it.
            wmiScope.Connect();
            string wmiClassName = "select * from MSiSCSI_RedirectPortalInfoClass";
            if ((string.IsNullOrEmpty(filter) == false))
            {
                // An empty filter selects every instance; otherwise the text is appended after "
                // where " unchanged.
                wmiClassName = (wmiClassName + (" where " + filter));
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wmiClassName);
            System.Management.ManagementObjectSearcher managementObjects = new System.Management.ManagementObjectSearcher(wmiScope, query);
            // The second TimeSpan argument is minutes, so a connectTimeout of 5 gives a 5-minute
            // query limit.
            managementObjects.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject instance in managementObjects.Get())
            {
                coll.Add(new MSiSCSI_RedirectPortalInfoClass(instance));
            }
            // The result list is non-null and is empty when no instances match.
            return coll;
        }
    }
}
