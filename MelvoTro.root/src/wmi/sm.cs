/*
 * Wraps instances of classes in the WMI root\WMI namespace as typed C# objects, one wrapper class
 * per WMI class name. Each wrapper holds a ManagementObject and exposes some of its properties
 * through accessors that index it by property name, converting the boxed value with `as` so that a
 * missing or differently typed value reads as null. Each static GetInstances opens its own
 * connection to root\WMI on the named machine and builds a WQL select for its class, with an
 * optional where clause from the caller. It then runs the query and wraps every returned object.
 * No state is shared between the classes or between calls.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for WNFPublish. Getters and setters go straight to the held ManagementObject, so it
	/// must be non-null. The constructor does not check this, and a null object makes every
	/// accessor throw NullReferenceException.
	/// </summary>
	public class WNFPublish
	{
		/// <summary>
		/// The wrapped WMI instance. It can be replaced after construction, and the typed accessors
		/// always read whichever object is current.
		/// </summary>
		public ManagementObject ManagementObject {get;set;}

		/// <summary>
		/// Reads "DataLength" as uint?. Because `as` on a boxed value only succeeds for a boxed
		/// uint, a value boxed as another integer type such as int or ulong yields null rather than
		/// being converted.
		/// </summary>
		public uint? DataLength
		{
			get {return ManagementObject["DataLength"] as uint?;}
			// Assigning stores the value, null included, in the in-memory ManagementObject only.
			// No method here calls Put, so nothing is written back to WMI.
			set {ManagementObject["DataLength"] = value;}
		}
		/// <summary>
		/// StateName is read as ulong?, unlike the uint? accessors. The same `as` rule applies, so
		/// a value boxed as any other type reads as null.
		/// </summary>
		public ulong? StateName
		{
			get {return ManagementObject["StateName"] as ulong?;}
			set {ManagementObject["StateName"] = value;}
		}

		/// <summary>
		/// Stores the object without copying or validating it, so the caller and this wrapper share
		/// one ManagementObject instance.
		/// </summary>
		public WNFPublish(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns every instance of the WMI class WNFPublish on computerName, optionally narrowed
		/// by filter. A null or empty filter returns all instances, and no matches gives an empty
		/// list rather than null. Exceptions from connecting or querying are not caught here and
		/// reach the caller.
		/// </summary>
		public static IList<WNFPublish> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<WNFPublish> objs = new List<WNFPublish>();
			// With the default "." the path is \\.\Root\WMI, the local machine. A host name such
			// as "srv1" gives \\srv1\Root\WMI.
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connects before the searcher is built, so an unreachable host or a refused
			// connection fails here, before any query runs.
			s.Connect();
			string queryStr = "select * from WNFPublish";
			// The filter is appended verbatim as a WQL condition. For example, "StateName = 5"
			// gives "select * from WNFPublish where StateName = 5". It must therefore be valid WQL
			// over this class's properties.
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
			// default 20 means a twenty-minute timeout. It is set on the query options, not on the
			// Connect call above.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// The query runs when Get is called. Each returned object is wrapped as-is, and the
			// list keeps the order the searcher yields them in.
			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new WNFPublish(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Same shape as WNFPublish, exposing NameSub as uint? and StateName as ulong?. Values of other
	/// boxed types read as null.
	/// </summary>
	public class WNFNameSubRundown
	{
		public ManagementObject ManagementObject {get;set;}

		public uint? NameSub
		{
			get {return ManagementObject["NameSub"] as uint?;}
			set {ManagementObject["NameSub"] = value;}
		}
		public ulong? StateName
		{
			get {return ManagementObject["StateName"] as ulong?;}
			set {ManagementObject["StateName"] = value;}
		}

		public WNFNameSubRundown(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries WNFNameSubRundown with the same scope path, filter appending and minute-based
		/// timeout as WNFPublish.GetInstances. A fresh scope and connection are made on every call.
		/// </summary>
		public static IList<WNFNameSubRundown> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<WNFNameSubRundown> objs = new List<WNFNameSubRundown>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from WNFNameSubRundown";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new WNFNameSubRundown(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for WNFSubUnsub with six typed accessors. StateName is the only one read as ulong?;
	/// the rest are uint?, and each yields null when the stored value is absent or boxed as another
	/// type.
	/// </summary>
	public class WNFSubUnsub
	{
		public ManagementObject ManagementObject {get;set;}

		public uint? Callback
		{
			get {return ManagementObject["Callback"] as uint?;}
			set {ManagementObject["Callback"] = value;}
		}
		public uint? DeliveryFlags
		{
			get {return ManagementObject["DeliveryFlags"] as uint?;}
			set {ManagementObject["DeliveryFlags"] = value;}
		}
		public uint? NameSub
		{
			get {return ManagementObject["NameSub"] as uint?;}
			set {ManagementObject["NameSub"] = value;}
		}
		public uint? RefCount
		{
			get {return ManagementObject["RefCount"] as uint?;}
			set {ManagementObject["RefCount"] = value;}
		}
		public ulong? StateName
		{
			get {return ManagementObject["StateName"] as ulong?;}
			set {ManagementObject["StateName"] = value;}
		}
		public uint? Subscription
		{
			get {return ManagementObject["Subscription"] as uint?;}
			set {ManagementObject["Subscription"] = value;}
		}

		public WNFSubUnsub(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same flow as the other GetInstances methods: connect, build "select * from WNFSubUnsub"
		/// plus any where clause, set a timeout of connectTimeout minutes, and wrap each result.
		/// </summary>
		public static IList<WNFSubUnsub> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<WNFSubUnsub> objs = new List<WNFSubUnsub>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from WNFSubUnsub";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new WNFSubUnsub(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// MSV1_0Trace defines no typed accessors, so its property values are reached only through the
	/// ManagementObject indexer with a property name.
	/// </summary>
	public class MSV1_0Trace
	{
		public ManagementObject ManagementObject {get;set;}



		public MSV1_0Trace(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries MSV1_0Trace. The class name is fixed in the query text, and the filter only
		/// appends a where condition after it.
		/// </summary>
		public static IList<MSV1_0Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSV1_0Trace> objs = new List<MSV1_0Trace>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from MSV1_0Trace";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new MSV1_0Trace(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// NtlmValidateUser has no typed accessors either. Callers read its values through
	/// ManagementObject directly.
	/// </summary>
	public class NtlmValidateUser
	{
		public ManagementObject ManagementObject {get;set;}



		public NtlmValidateUser(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Same connect, query and wrap sequence as the other wrappers, against the class
		/// NtlmValidateUser.
		/// </summary>
		public static IList<NtlmValidateUser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmValidateUser> objs = new List<NtlmValidateUser>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmValidateUser";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmValidateUser(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for NtlmValidateUser_End with four string accessors and one uint?. The string
	/// accessors use `as string`, so a non-string value reads as null instead of being formatted as
	/// text.
	/// </summary>
	public class NtlmValidateUser_End
	{
		public ManagementObject ManagementObject {get;set;}

		public string LogonDomain
		{
			get {return ManagementObject["LogonDomain"] as string;}
			set {ManagementObject["LogonDomain"] = value;}
		}
		public string LogonServer
		{
			get {return ManagementObject["LogonServer"] as string;}
			set {ManagementObject["LogonServer"] = value;}
		}
		/// <summary>
		/// Success is returned as a raw uint?. Nothing here interprets its value.
		/// </summary>
		public uint? Success
		{
			get {return ManagementObject["Success"] as uint?;}
			set {ManagementObject["Success"] = value;}
		}
		public string UserName
		{
			get {return ManagementObject["UserName"] as string;}
			set {ManagementObject["UserName"] = value;}
		}
		public string Workstation
		{
			get {return ManagementObject["Workstation"] as string;}
			set {ManagementObject["Workstation"] = value;}
		}

		public NtlmValidateUser_End(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmValidateUser_End. As with every GetInstances here, the caller's filter and
		/// computerName go into the WQL text and scope path unchanged.
		/// </summary>
		public static IList<NtlmValidateUser_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmValidateUser_End> objs = new List<NtlmValidateUser_End>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmValidateUser_End";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmValidateUser_End(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// NtlmValidateUser_Start exposes no typed accessors. Its GetInstances follows the shared
	/// pattern against that class name.
	/// </summary>
	public class NtlmValidateUser_Start
	{
		public ManagementObject ManagementObject {get;set;}



		public NtlmValidateUser_Start(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<NtlmValidateUser_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmValidateUser_Start> objs = new List<NtlmValidateUser_Start>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmValidateUser_Start";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmValidateUser_Start(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// NtlmServerAccept has no typed accessors. Values are read through ManagementObject by
	/// property name.
	/// </summary>
	public class NtlmServerAccept
	{
		public ManagementObject ManagementObject {get;set;}



		public NtlmServerAccept(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmServerAccept. An empty result set returns an empty list.
		/// </summary>
		public static IList<NtlmServerAccept> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmServerAccept> objs = new List<NtlmServerAccept>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmServerAccept";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmServerAccept(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for NtlmServerAccept_End with four uint? accessors. Each reads null when the
	/// property is absent or not boxed as uint.
	/// </summary>
	public class NtlmServerAccept_End
	{
		public ManagementObject ManagementObject {get;set;}

		public uint? InContext
		{
			get {return ManagementObject["InContext"] as uint?;}
			set {ManagementObject["InContext"] = value;}
		}
		public uint? OutContext
		{
			get {return ManagementObject["OutContext"] as uint?;}
			set {ManagementObject["OutContext"] = value;}
		}
		public uint? StageHint
		{
			get {return ManagementObject["StageHint"] as uint?;}
			set {ManagementObject["StageHint"] = value;}
		}
		/// <summary>
		/// Status is surfaced as a raw uint?. No code here maps it to a meaning.
		/// </summary>
		public uint? Status
		{
			get {return ManagementObject["Status"] as uint?;}
			set {ManagementObject["Status"] = value;}
		}

		public NtlmServerAccept_End(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmServerAccept_End with the shared scope, filter and timeout handling.
		/// </summary>
		public static IList<NtlmServerAccept_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmServerAccept_End> objs = new List<NtlmServerAccept_End>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmServerAccept_End";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmServerAccept_End(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for NtlmServerAccept_Info, mixing three string accessors and four uint? accessors
	/// over the same ManagementObject.
	/// </summary>
	public class NtlmServerAccept_Info
	{
		public ManagementObject ManagementObject {get;set;}

		public string DomainName
		{
			get {return ManagementObject["DomainName"] as string;}
			set {ManagementObject["DomainName"] = value;}
		}
		/// <summary>
		/// Flags is kept as a raw uint?. Individual bits are not decoded here.
		/// </summary>
		public uint? Flags
		{
			get {return ManagementObject["Flags"] as uint?;}
			set {ManagementObject["Flags"] = value;}
		}
		public uint? InContext
		{
			get {return ManagementObject["InContext"] as uint?;}
			set {ManagementObject["InContext"] = value;}
		}
		public uint? OutContext
		{
			get {return ManagementObject["OutContext"] as uint?;}
			set {ManagementObject["OutContext"] = value;}
		}
		public uint? StageHint
		{
			get {return ManagementObject["StageHint"] as uint?;}
			set {ManagementObject["StageHint"] = value;}
		}
		public string UserName
		{
			get {return ManagementObject["UserName"] as string;}
			set {ManagementObject["UserName"] = value;}
		}
		public string Workstation
		{
			get {return ManagementObject["Workstation"] as string;}
			set {ManagementObject["Workstation"] = value;}
		}

		public NtlmServerAccept_Info(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmServerAccept_Info. Like the others, it reconnects on each call rather than
		/// reusing a scope.
		/// </summary>
		public static IList<NtlmServerAccept_Info> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmServerAccept_Info> objs = new List<NtlmServerAccept_Info>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmServerAccept_Info";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmServerAccept_Info(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for NtlmServerAccept_Start exposing only InContext and StageHint, both uint?.
	/// </summary>
	public class NtlmServerAccept_Start
	{
		public ManagementObject ManagementObject {get;set;}

		public uint? InContext
		{
			get {return ManagementObject["InContext"] as uint?;}
			set {ManagementObject["InContext"] = value;}
		}
		public uint? StageHint
		{
			get {return ManagementObject["StageHint"] as uint?;}
			set {ManagementObject["StageHint"] = value;}
		}

		public NtlmServerAccept_Start(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmServerAccept_Start with the same connect-then-search order used throughout
		/// the file.
		/// </summary>
		public static IList<NtlmServerAccept_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmServerAccept_Start> objs = new List<NtlmServerAccept_Start>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmServerAccept_Start";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmServerAccept_Start(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// NtlmClientInitialize has no typed accessors. Its values are available only through
	/// ManagementObject.
	/// </summary>
	public class NtlmClientInitialize
	{
		public ManagementObject ManagementObject {get;set;}



		public NtlmClientInitialize(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmClientInitialize. The timeout is again connectTimeout minutes, 20 by
		/// default.
		/// </summary>
		public static IList<NtlmClientInitialize> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmClientInitialize> objs = new List<NtlmClientInitialize>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmClientInitialize";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmClientInitialize(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for NtlmClientInitialize_End with the same four uint? accessors as
	/// NtlmServerAccept_End, each read with `as uint?`.
	/// </summary>
	public class NtlmClientInitialize_End
	{
		public ManagementObject ManagementObject {get;set;}

		public uint? InContext
		{
			get {return ManagementObject["InContext"] as uint?;}
			set {ManagementObject["InContext"] = value;}
		}
		public uint? OutContext
		{
			get {return ManagementObject["OutContext"] as uint?;}
			set {ManagementObject["OutContext"] = value;}
		}
		public uint? StageHint
		{
			get {return ManagementObject["StageHint"] as uint?;}
			set {ManagementObject["StageHint"] = value;}
		}
		public uint? Status
		{
			get {return ManagementObject["Status"] as uint?;}
			set {ManagementObject["Status"] = value;}
		}

		public NtlmClientInitialize_End(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmClientInitialize_End. Exceptions from Connect or Get propagate unchanged.
		/// </summary>
		public static IList<NtlmClientInitialize_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmClientInitialize_End> objs = new List<NtlmClientInitialize_End>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmClientInitialize_End";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmClientInitialize_End(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for NtlmClientInitialize_Start with InContext and StageHint as uint?, matching
	/// NtlmServerAccept_Start.
	/// </summary>
	public class NtlmClientInitialize_Start
	{
		public ManagementObject ManagementObject {get;set;}

		public uint? InContext
		{
			get {return ManagementObject["InContext"] as uint?;}
			set {ManagementObject["InContext"] = value;}
		}
		public uint? StageHint
		{
			get {return ManagementObject["StageHint"] as uint?;}
			set {ManagementObject["StageHint"] = value;}
		}

		public NtlmClientInitialize_Start(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmClientInitialize_Start using the shared pattern.
		/// </summary>
		public static IList<NtlmClientInitialize_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmClientInitialize_Start> objs = new List<NtlmClientInitialize_Start>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmClientInitialize_Start";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmClientInitialize_Start(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// NtlmLogonUser has no typed accessors. Callers index ManagementObject by property name.
	/// </summary>
	public class NtlmLogonUser
	{
		public ManagementObject ManagementObject {get;set;}



		public NtlmLogonUser(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmLogonUser. A null filter is treated like an empty one, because IsNullOrEmpty
		/// covers both.
		/// </summary>
		public static IList<NtlmLogonUser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmLogonUser> objs = new List<NtlmLogonUser>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmLogonUser";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmLogonUser(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// NtlmLogonUser_Start has no typed accessors. Its GetInstances follows the same steps against
	/// that class name.
	/// </summary>
	public class NtlmLogonUser_Start
	{
		public ManagementObject ManagementObject {get;set;}



		public NtlmLogonUser_Start(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<NtlmLogonUser_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmLogonUser_Start> objs = new List<NtlmLogonUser_Start>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmLogonUser_Start";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmLogonUser_Start(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for NtlmLogonUser_End with two string and two uint? accessors. The string accessors
	/// give null for non-string values.
	/// </summary>
	public class NtlmLogonUser_End
	{
		public ManagementObject ManagementObject {get;set;}

		public string DomainName
		{
			get {return ManagementObject["DomainName"] as string;}
			set {ManagementObject["DomainName"] = value;}
		}
		/// <summary>
		/// LogonType is returned as a raw uint? without mapping it to any named value.
		/// </summary>
		public uint? LogonType
		{
			get {return ManagementObject["LogonType"] as uint?;}
			set {ManagementObject["LogonType"] = value;}
		}
		public uint? Status
		{
			get {return ManagementObject["Status"] as uint?;}
			set {ManagementObject["Status"] = value;}
		}
		public string UserName
		{
			get {return ManagementObject["UserName"] as string;}
			set {ManagementObject["UserName"] = value;}
		}

		public NtlmLogonUser_End(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries NtlmLogonUser_End with the shared scope, filter and timeout handling.
		/// </summary>
		public static IList<NtlmLogonUser_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NtlmLogonUser_End> objs = new List<NtlmLogonUser_End>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from NtlmLogonUser_End";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new NtlmLogonUser_End(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Bid2Etw_MSADOX_1 has no typed accessors. Its values are reached through ManagementObject
	/// only.
	/// </summary>
	public class Bid2Etw_MSADOX_1
	{
		public ManagementObject ManagementObject {get;set;}



		public Bid2Etw_MSADOX_1(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries Bid2Etw_MSADOX_1. Each call builds its own scope and searcher.
		/// </summary>
		public static IList<Bid2Etw_MSADOX_1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Bid2Etw_MSADOX_1> objs = new List<Bid2Etw_MSADOX_1>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from Bid2Etw_MSADOX_1";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new Bid2Etw_MSADOX_1(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Bid2Etw_MSADOX_1_Trace has no typed accessors. Its GetInstances queries that class by name.
	/// </summary>
	public class Bid2Etw_MSADOX_1_Trace
	{
		public ManagementObject ManagementObject {get;set;}



		public Bid2Etw_MSADOX_1_Trace(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Bid2Etw_MSADOX_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Bid2Etw_MSADOX_1_Trace> objs = new List<Bid2Etw_MSADOX_1_Trace>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from Bid2Etw_MSADOX_1_Trace";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new Bid2Etw_MSADOX_1_Trace(mobj));
			}
			return objs;
		}
	}
	/// <summary>
	/// Wrapper for Bid2Etw_MSADOX_1_Trace_TextA with ModID as uint? and msgStr as an untyped
	/// object.
	/// </summary>
	public class Bid2Etw_MSADOX_1_Trace_TextA
	{
		public ManagementObject ManagementObject {get;set;}

		public uint? ModID
		{
			get {return ManagementObject["ModID"] as uint?;}
			set {ManagementObject["ModID"] = value;}
		}
		/// <summary>
		/// msgStr returns the raw property value as object with no conversion, so callers must
		/// check its runtime type. The setter stores whatever object is given.
		/// </summary>
		public object msgStr
		{
			get {return ManagementObject["msgStr"];}
			set {ManagementObject["msgStr"] = value;}
		}

		public Bid2Etw_MSADOX_1_Trace_TextA(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Queries Bid2Etw_MSADOX_1_Trace_TextA. The results are wrapped in the same order the
		/// searcher returns them.
		/// </summary>
		public static IList<Bid2Etw_MSADOX_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Bid2Etw_MSADOX_1_Trace_TextA> objs = new List<Bid2Etw_MSADOX_1_Trace_TextA>();
			ManagementScope s = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			s.Connect();
			string queryStr = "select * from Bid2Etw_MSADOX_1_Trace_TextA";
			if(!string.IsNullOrEmpty(filter)) {queryStr += " where " + filter;}
			ObjectQuery q = new ObjectQuery(queryStr);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject mobj in searcher.Get())
			{
				objs.Add(new Bid2Etw_MSADOX_1_Trace_TextA(mobj));
			}
			return objs;
		}
	}
}
