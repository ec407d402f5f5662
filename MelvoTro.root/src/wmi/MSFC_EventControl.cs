/*
 * Wraps one MSFC_EventControl object from Root\WMI and calls its six WMI methods on it. Each
 * method follows the same path: fetch the method's input parameter object, copy the C# arguments
 * into it by name, invoke the method on the held ManagementObject, and read HBAStatus from the
 * returned output object. A ManagementObject must be held, from GetInstances or the constructor,
 * before any of these methods can run.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class MSFC_EventControl
	{
		public ManagementObject ManagementObject { get; set; }
		public Nullable<bool> Active
		{
			get
			{
				return ManagementObject["Active"] as Nullable<bool>;
			}
			set
			{
				ManagementObject["Active"] = value;
			}
		}

		public string InstanceName
		{
			get
			{
				return ManagementObject["InstanceName"] as string;
			}
			set
			{
				ManagementObject["InstanceName"] = value;
			}
		}

		public MSFC_EventControl(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<MSFC_EventControl> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSFC_EventControl>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			scope.Connect();
			string wmiPath = "select * from MSFC_EventControl";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new MSFC_EventControl(item));
			}
			return instances;
		}

		public Nullable<uint> AddTarget(Nullable<uint> AllTargets, byte[] DiscoveredPortWWN, byte[] HbaPortWWN)
		{
			var mparams = ManagementObject.GetMethodParameters("AddTarget");
			// A null AllTargets is stored as null in the input object.
			mparams["AllTargets"] = AllTargets;
			mparams["DiscoveredPortWWN"] = DiscoveredPortWWN;
			mparams["HbaPortWWN"] = HbaPortWWN;
			// InvokeMethod is passed null options, so default invoke options apply and no timeout
			// is set here.
			var result = ManagementObject.InvokeMethod("AddTarget", mparams, null);
			// HBAStatus comes back as uint?, which is null when the output carries no value or a
			// value boxed as another type; a status of 0 is returned as 0, not as null.
			return result["HBAStatus"] as Nullable<uint>;
		}

		public Nullable<uint> RemoveTarget(Nullable<uint> AllTargets, byte[] DiscoveredPortWWN, byte[] HbaPortWWN)
		{
			var mparams = ManagementObject.GetMethodParameters("RemoveTarget");
			mparams["AllTargets"] = AllTargets;
			mparams["DiscoveredPortWWN"] = DiscoveredPortWWN;
			mparams["HbaPortWWN"] = HbaPortWWN;
			var result = ManagementObject.InvokeMethod("RemoveTarget", mparams, null);
			return result["HBAStatus"] as Nullable<uint>;
		}

		public Nullable<uint> AddPort(byte[] PortWWN)
		{
			var mparams = ManagementObject.GetMethodParameters("AddPort");
			// PortWWN is passed on as the raw byte array, with no length or null check here.
			mparams["PortWWN"] = PortWWN;
			var result = ManagementObject.InvokeMethod("AddPort", mparams, null);
			return result["HBAStatus"] as Nullable<uint>;
		}

		public Nullable<uint> RemovePort(byte[] PortWWN)
		{
			var mparams = ManagementObject.GetMethodParameters("RemovePort");
			mparams["PortWWN"] = PortWWN;
			var result = ManagementObject.InvokeMethod("RemovePort", mparams, null);
			return result["HBAStatus"] as Nullable<uint>;
		}

		public Nullable<uint> AddLink()
		{
			// No inputs are set; the parameter object is passed to InvokeMethod unchanged.
			var mparams = ManagementObject.GetMethodParameters("AddLink");
			var result = ManagementObject.InvokeMethod("AddLink", mparams, null);
			return result["HBAStatus"] as Nullable<uint>;
		}

		public Nullable<uint> RemoveLink()
		{
			var mparams = ManagementObject.GetMethodParameters("RemoveLink");
			var result = ManagementObject.InvokeMethod("RemoveLink", mparams, null);
			return result["HBAStatus"] as Nullable<uint>;
		}
	}
}
