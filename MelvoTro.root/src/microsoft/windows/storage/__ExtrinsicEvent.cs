namespace MelvoTro.root.microsoft.windows.storage
{
	/// Auto-generated class wrapper for __ExtrinsicEvent	
	public class __ExtrinsicEvent
	{
		// Constructor, takes the ManagementObject.
		public __ExtrinsicEvent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// The management object.
		public System.Management.ManagementObject ManagementObject { get; set; }
		
		/// Property: The security descriptor of the event would indicates the identity of the user/applcation that generated the event. 
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); } set { ManagementObject["SECURITY_DESCRIPTOR"] = value; } }
		
		/// Property: Time indicating when the object was created. The intrinsic event will return a MOF DateTime. In the case where timestamps are being projected in the extrinsic events, this value will be 100-nanosecond intervals since January 1, 1601.  This projection is controlled by the parameter NamespaceAndClassOperationTimestampInFILETIME.
		public System.Nullable<ulong> TIME_CREATED { get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>; } set { ManagementObject["TIME_CREATED"] = value; } }
		
		// Enumerates the instances of MelvoTro.root.microsoft.windows.storage.__ExtrinsicEvent.
		public static System.Collections.Generic.IList<__ExtrinsicEvent> GetInstances(
			string computerName = ".",
			string filter = "",
			int connectTimeout = 20)
		{
			System.Collections.Generic.List<__ExtrinsicEvent> objList = new System.Collections.Generic.List<__ExtrinsicEvent>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			string query = "select * from __ExtrinsicEvent";
			if (!string.IsNullOrEmpty(filter))
				query += " where " + filter;								
			System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject currObj in searcher.Get())
				objList.Add(new __ExtrinsicEvent(currObj));			
            return objList;
        }			
	}
}
