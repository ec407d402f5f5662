using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	// RootNamespace: root\Microsoft\Windows\Storage
	// ClassName: MSFT_iSCSITargetPortal
	// ClassDescription: A connection between an iSCSI initiator and an iSCSI target. For the target to be discovered, the iSCSI Initiator Service must add a target portal that specifies the IP address and TCP port number of the target. 
	// DisplayName: CIM iSCSITarget Portal
	// The following properties correspond to the Win32 class properties.
	public class MSFT_iSCSITargetPortal
	{
		// Used to create an instance when there is a ManagementObject from any source.
		public ManagementObject ManagementObject { get; set; }
		// Property InitiatorInstanceName description: Name of the initiator.
		// Property type description: System.String
		// Property is nullable: False
		// Property is array: False
		public string InitiatorInstanceName
		{
			get
			{
				return ManagementObject["InitiatorInstanceName"] as string;
			}
			set
			{
				ManagementObject["InitiatorInstanceName"] = value;
			}
		}
		// Property InitiatorPortalAddress description: Portal of the initiator
		// Property type description: System.String
		// Property is nullable: False
		// Property is array: False
		public string InitiatorPortalAddress
		{
			get
			{
				return ManagementObject["InitiatorPortalAddress"] as string;
			}
			set
			{
				ManagementObject["InitiatorPortalAddress"] = value;
			}
		}
		// Property IsDataDigest description: Is iSCSI data digest header enabled.
		// Property type description: System.Boolean
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<bool> IsDataDigest
		{
			get
			{
				return ManagementObject["IsDataDigest"] as System.Nullable<bool>;
			}
			set
			{
				ManagementObject["IsDataDigest"] = value;
			}
		}
		// Property IsHeaderDigest description: Is iSCSI Header Digest header enabled.
		// Property type description: System.Boolean
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<bool> IsHeaderDigest
		{
			get
			{
				return ManagementObject["IsHeaderDigest"] as System.Nullable<bool>;
			}
			set
			{
				ManagementObject["IsHeaderDigest"] = value;
			}
		}
		// Property TargetPortalAddress description: Portal of the target
		// Property type description: System.String
		// Property is nullable: False
		// Property is array: False
		public string TargetPortalAddress
		{
			get
			{
				return ManagementObject["TargetPortalAddress"] as string;
			}
			set
			{
				ManagementObject["TargetPortalAddress"] = value;
			}
		}
		// Property TargetPortalPortNumber description: Target port number. If specified, must be within range [1, 65535]; otherwise, ignored
		// Property type description: uint32
		// Property is nullable: True
		// Property is array: False
		public System.Nullable<uint> TargetPortalPortNumber
		{
			get
			{
				return ManagementObject["TargetPortalPortNumber"] as System.Nullable<uint>;
			}
			set
			{
				ManagementObject["TargetPortalPortNumber"] = value;
			}
		}
		// Constructor 1
		public MSFT_iSCSITargetPortal(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		#region Enumerate Instances
		// GetInstances() method translates to a CIM EnumerateInstances call.
		// WMI Namespace path (ROOT\Microsoft\Windows\Storage)).
		// <param name="computerName">Name of the computer*</param>
		// <param name="filter">Used to filter the results. This value would be the WHERE clause in a WQL (Windows Query Language) statement.</param>
		// <param name="connectTimeout">Timeout in seconds to connect to remote computer. Default timeout is 20 seconds.</param>
		// <returns>List of MSFT_iSCSITargetPortal objects that represent the results of this EnumerateInstances operation.</returns>
		public static IList<MSFT_iSCSITargetPortal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSFT_iSCSITargetPortal>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			var queryString = "select * from MSFT_iSCSITargetPortal";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach (ManagementObject obj in searcher.Get())
				instances.Add(new MSFT_iSCSITargetPortal(obj));
			return instances;
		}
		#endregion
		#region Methods
		// Method New translates to the CIM method that returns an instance that can be queried to obtain the return value and any other output parameters.
		// AuthenticationType description: Authentication type to connect to the iSCSI target portal. The default is None (no authentication).
		// ChapSecret description: Secret to be used for CHAP authentication.
		// ChapUsername description: Chap username to be used when CHAP authentication is enabled.
		// InitiatorInstanceName description: Name of the initiator.
		// InitiatorPortalAddress description: Portal address of the initiator.
		// IsDataDigest description: Is iSCSI data digest header enabled.
		// IsHeaderDigest description: Is iSCSI Header Digest header enabled.
		// TargetPortalAddress description: Portal address of the target.
		// TargetPortalPortNumber description: Target port number. If specified, must be in the range: [1,65535].  If not set, the default port (3260) is selected.
		// <returns>
		// MSFT_iSCSITargetPortal_NewReturnValue: Ensure you check the ReturnValue property for the value returned.
		// </returns>
		public static MSFT_iSCSITargetPortal.MSFT_iSCSITargetPortal_NewReturnValue New(string AuthenticationType, string ChapSecret, string ChapUsername, string InitiatorInstanceName, string InitiatorPortalAddress, System.Nullable<bool> IsDataDigest, System.Nullable<bool> IsHeaderDigest, string TargetPortalAddress, System.Nullable<uint> TargetPortalPortNumber, string computerName = ".")
		{
			var mc = new ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:MSFT_iSCSITargetPortal");
			var inParams = mc.GetMethodParameters("New");
			inParams["AuthenticationType"] = AuthenticationType;
			inParams["ChapSecret"] = ChapSecret;
			inParams["ChapUsername"] = ChapUsername;
			inParams["InitiatorInstanceName"] = InitiatorInstanceName;
			inParams["InitiatorPortalAddress"] = InitiatorPortalAddress;
			inParams["IsDataDigest"] = IsDataDigest;
			inParams["IsHeaderDigest"] = IsHeaderDigest;
			inParams["TargetPortalAddress"] = TargetPortalAddress;
			inParams["TargetPortalPortNumber"] = TargetPortalPortNumber;
			return new MSFT_iSCSITargetPortal.MSFT_iSCSITargetPortal_NewReturnValue(mc.InvokeMethod("New", inParams, null));
		}
		// Method Remove translates to the CIM method that returns the output parameters as return value.
		// InitiatorInstanceName description: Name of the initiator.
		// InitiatorPortalAddress description: Address/Identifier of the initiator portal.
		// TargetPortalAddress description: Address/Identifier of the target portal.
		// TargetPortalPortNumber description: Port number of the target portal. Must be in the range: [1,65535].
		// Return value type description: uint32
		// Can return
		// 0
		// 1
		// 2
		// 3
		public System.Nullable<uint> Remove(string InitiatorInstanceName, string InitiatorPortalAddress, string TargetPortalAddress, System.Nullable<uint> TargetPortalPortNumber)
		{
			var inParams = ManagementObject.GetMethodParameters("Remove");
			inParams["InitiatorInstanceName"] = InitiatorInstanceName;
			inParams["InitiatorPortalAddress"] = InitiatorPortalAddress;
			inParams["TargetPortalAddress"] = TargetPortalAddress;
			inParams["TargetPortalPortNumber"] = TargetPortalPortNumber;
			var result = ManagementObject.InvokeMethod("Remove", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		// Method Update translates to the CIM method that returns the output parameters as return value.
		// InitiatorInstanceName description: Name of the initiator.
		// InitiatorPortalAddress description: Address/Identifier of the initiator portal.
		// TargetPortalAddress description: Address/Identifier of the target portal.
		// TargetPortalPortNumber description: Port number of the target portal. Must be in the range: [1,65535].
		// Return value type description: uint32
		// Can return
		// 0
		// 1
		// 2
		// 3
		public System.Nullable<uint> Update(string InitiatorInstanceName, string InitiatorPortalAddress, string TargetPortalAddress, System.Nullable<uint> TargetPortalPortNumber)
		{
			var inParams = ManagementObject.GetMethodParameters("Update");
			inParams["InitiatorInstanceName"] = InitiatorInstanceName;
			inParams["InitiatorPortalAddress"] = InitiatorPortalAddress;
			inParams["TargetPortalAddress"] = TargetPortalAddress;
			inParams["TargetPortalPortNumber"] = TargetPortalPortNumber;
			var result = ManagementObject.InvokeMethod("Update", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		// <summary>
		// Class MSFT_iSCSITargetPortal_NewReturnValue to be used as the return value from the New method.
		// </summary>
		public class MSFT_iSCSITargetPortal_NewReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			// Property CreatedTargetPortal description: The instance the iSCSI target portal
			// Property type description: root\Microsoft\Windows\Storage:MSFT_iSCSITargetPortal
			public MSFT_iSCSITargetPortal CreatedTargetPortal
			{
				get
				{
					var obj = ManagementBaseObject["CreatedTargetPortal"] as ManagementBaseObject;
					return obj == null ? null : new MSFT_iSCSITargetPortal(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\Microsoft\\Windows\\Storage", obj));
				}
				set
				{
					ManagementBaseObject["CreatedTargetPortal"] = value == null ? null : value.ManagementObject;
				}
			}
			// Property ReturnValue description: Returns the status of the request.
			// Property type description: uint32
			// Can return
			// 0
			public System.Nullable<uint> ReturnValue
			{
				get
				{
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set
				{
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public MSFT_iSCSITargetPortal_NewReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		#endregion
	}
}
