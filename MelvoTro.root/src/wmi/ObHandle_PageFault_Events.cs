using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi {
	
	// Event: ObHandleDuplicateEvent (Operation End)
	public class ObHandleDuplicateEvent {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x0000000100000000	HANDLE_FLAG_INHERIT
		// 0x0000000200000000	HANDLE_FLAG_PROTECT_FROM_CLOSE
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// Object
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		// 4294967295	FFFFFFFF
		public System.UInt32? Object {
			get {
				return (ManagementObject["Object"] as System.UInt32?);
			}
			set {
				ManagementObject["Object"] = value;				
			}
		}
		
		// ObjectType
		//	--> BaseTypeName: Uint8 ValueType: Simple
		public System.UInt32? ObjectType {
			get {
				return ((System.UInt32?)(ManagementObject["ObjectType"] as System.Byte?));
			}
			set {
				ManagementObject["ObjectType"] = value;				
			}
		}
		
		// SourceHandle
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 18446744073709551615	FFFFFFFFFFFFFFFF
		public System.UInt32? SourceHandle {
			get {
				return (ManagementObject["SourceHandle"] as System.UInt32?);
			}
			set {
				ManagementObject["SourceHandle"] = value;				
			}
		}
		
		// TargetHandle
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 18446744073709551615	FFFFFFFFFFFFFFFF
		public System.UInt32? TargetHandle {
			get {
				return (ManagementObject["TargetHandle"] as System.UInt32?);
			}
			set {
				ManagementObject["TargetHandle"] = value;				
			}
		}
		
		// TargetProcessId
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? TargetProcessId {
			get {
				return (ManagementObject["TargetProcessId"] as System.UInt32?);
			}
			set {
				ManagementObject["TargetProcessId"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public ObHandleDuplicateEvent(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<ObHandleDuplicateEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<ObHandleDuplicateEvent> items = new List<ObHandleDuplicateEvent>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from ObHandleDuplicateEvent";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new ObHandleDuplicateEvent(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: ObHandleEvent (Operation End)
	public class ObHandleEvent {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x0000000100000000	HANDLE_FLAG_INHERIT
		// 0x0000000200000000	HANDLE_FLAG_PROTECT_FROM_CLOSE
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// Handle
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 18446744073709551615	FFFFFFFFFFFFFFFF
		public System.UInt32? Handle {
			get {
				return (ManagementObject["Handle"] as System.UInt32?);
			}
			set {
				ManagementObject["Handle"] = value;				
			}
		}
		
		// Object
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		// 18446744073709551615	FFFFFFFFFFFFFFFF
		public System.UInt32? Object {
			get {
				return (ManagementObject["Object"] as System.UInt32?);
			}
			set {
				ManagementObject["Object"] = value;				
			}
		}
		
		// ObjectName
		//	--> BaseTypeName: UnicodeString ValueType: Simple
		public System.String ObjectName {
			get {
				return (ManagementObject["ObjectName"] as System.String);
			}
			set {
				ManagementObject["ObjectName"] = value;				
			}
		}
		
		// ObjectType
		//	--> BaseTypeName: Uint8 ValueType: Simple
		public System.UInt32? ObjectType {
			get {
				return ((System.UInt32?)(ManagementObject["ObjectType"] as System.Byte?));
			}
			set {
				ManagementObject["ObjectType"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public ObHandleEvent(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<ObHandleEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<ObHandleEvent> items = new List<ObHandleEvent>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from ObHandleEvent";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new ObHandleEvent(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_V2 (Operation End)
	public class PageFault_V2 {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority - 1
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority - 1
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_V2(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_V2> items = new List<PageFault_V2>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_V2";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_V2(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_HardFault (Operation End)
	public class PageFault_HardFault {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// ByteCount
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? ByteCount {
			get {
				return (ManagementObject["ByteCount"] as System.UInt32?);
			}
			set {
				ManagementObject["ByteCount"] = value;				
			}
		}
		
		// FileObject
		//	--> BaseTypeName: Pointer ValueType: Simple
		public System.UInt32? FileObject {
			get {
				return (ManagementObject["FileObject"] as System.UInt32?);
			}
			set {
				ManagementObject["FileObject"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// InitialTime
		//	--> BaseTypeName: Int64 ValueType: Simple
		public System.Object InitialTime {
			get {
				return (ManagementObject["InitialTime"]);
			}
			set {
				ManagementObject["InitialTime"] = value;				
			}
		}
		
		// ReadOffset
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.UInt64? ReadOffset {
			get {
				return (ManagementObject["ReadOffset"] as System.UInt64?);
			}
			set {
				ManagementObject["ReadOffset"] = value;				
			}
		}
		
		// TThreadId
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? TThreadId {
			get {
				return (ManagementObject["TThreadId"] as System.UInt32?);
			}
			set {
				ManagementObject["TThreadId"] = value;				
			}
		}
		
		// VirtualAddress
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? VirtualAddress {
			get {
				return (ManagementObject["VirtualAddress"] as System.UInt32?);
			}
			set {
				ManagementObject["VirtualAddress"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_HardFault(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_HardFault> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_HardFault> items = new List<PageFault_HardFault>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_HardFault";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_HardFault(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_VirtualAllocRundown (Operation End)
	public class PageFault_VirtualAllocRundown {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// BaseAddress
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? BaseAddress {
			get {
				return (ManagementObject["BaseAddress"] as System.UInt32?);
			}
			set {
				ManagementObject["BaseAddress"] = value;				
			}
		}
		
		// CommitSizeInBytes
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.Object CommitSizeInBytes {
			get {
				return (ManagementObject["CommitSizeInBytes"]);
			}
			set {
				ManagementObject["CommitSizeInBytes"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// ProcessId
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? ProcessId {
			get {
				return (ManagementObject["ProcessId"] as System.UInt32?);
			}
			set {
				ManagementObject["ProcessId"] = value;				
			}
		}
		
		// RegionSize
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.Object RegionSize {
			get {
				return (ManagementObject["RegionSize"]);
			}
			set {
				ManagementObject["RegionSize"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_VirtualAllocRundown(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_VirtualAllocRundown> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_VirtualAllocRundown> items = new List<PageFault_VirtualAllocRundown>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_VirtualAllocRundown";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_VirtualAllocRundown(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_VirtualAlloc (Operation End)
	public class PageFault_VirtualAlloc {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// BaseAddress
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? BaseAddress {
			get {
				return (ManagementObject["BaseAddress"] as System.UInt32?);
			}
			set {
				ManagementObject["BaseAddress"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// ProcessId
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? ProcessId {
			get {
				return (ManagementObject["ProcessId"] as System.UInt32?);
			}
			set {
				ManagementObject["ProcessId"] = value;				
			}
		}
		
		// RegionSize
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.Object RegionSize {
			get {
				return (ManagementObject["RegionSize"]);
			}
			set {
				ManagementObject["RegionSize"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_VirtualAlloc(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_VirtualAlloc> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_VirtualAlloc> items = new List<PageFault_VirtualAlloc>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_VirtualAlloc";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_VirtualAlloc(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_MemReset (Operation End)
	public class PageFault_MemReset {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// BaseAddress
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? BaseAddress {
			get {
				return (ManagementObject["BaseAddress"] as System.UInt32?);
			}
			set {
				ManagementObject["BaseAddress"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// SizeInBytes
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.Object SizeInBytes {
			get {
				return (ManagementObject["SizeInBytes"]);
			}
			set {
				ManagementObject["SizeInBytes"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_MemReset(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_MemReset> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_MemReset> items = new List<PageFault_MemReset>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_MemReset";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_MemReset(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_HeapRangeRundown_V2 (Operation End)
	public class PageFault_HeapRangeRundown_V2 {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority - 1
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority - 1
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// HeapHandle
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? HeapHandle {
			get {
				return (ManagementObject["HeapHandle"] as System.UInt32?);
			}
			set {
				ManagementObject["HeapHandle"] = value;				
			}
		}
		
		// HRFlags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? HRFlags {
			get {
				return (ManagementObject["HRFlags"] as System.UInt32?);
			}
			set {
				ManagementObject["HRFlags"] = value;				
			}
		}
		
		// HRPid
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? HRPid {
			get {
				return (ManagementObject["HRPid"] as System.UInt32?);
			}
			set {
				ManagementObject["HRPid"] = value;				
			}
		}
		
		// HRRangeCount
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? HRRangeCount {
			get {
				return (ManagementObject["HRRangeCount"] as System.UInt32?);
			}
			set {
				ManagementObject["HRRangeCount"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_HeapRangeRundown_V2(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_HeapRangeRundown_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_HeapRangeRundown_V2> items = new List<PageFault_HeapRangeRundown_V2>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_HeapRangeRundown_V2";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_HeapRangeRundown_V2(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_HeapRangeDestroy (Operation End)
	public class PageFault_HeapRangeDestroy {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// HeapHandle
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? HeapHandle {
			get {
				return (ManagementObject["HeapHandle"] as System.UInt32?);
			}
			set {
				ManagementObject["HeapHandle"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_HeapRangeDestroy(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_HeapRangeDestroy> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_HeapRangeDestroy> items = new List<PageFault_HeapRangeDestroy>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_HeapRangeDestroy";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_HeapRangeDestroy(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_TypeGroup1 (Operation End)
	public class PageFault_TypeGroup1 {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority - 1
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority - 1
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// ProgramCounter
		//	--> BaseTypeName: Pointer ValueType: Simple
		public System.UInt32? ProgramCounter {
			get {
				return (ManagementObject["ProgramCounter"] as System.UInt32?);
			}
			set {
				ManagementObject["ProgramCounter"] = value;				
			}
		}
		
		// VirtualAddress
		//	--> BaseTypeName: Pointer ValueType: Simple
		public System.UInt32? VirtualAddress {
			get {
				return (ManagementObject["VirtualAddress"] as System.UInt32?);
			}
			set {
				ManagementObject["VirtualAddress"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_TypeGroup1(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_TypeGroup1> items = new List<PageFault_TypeGroup1>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_TypeGroup1";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_TypeGroup1(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_ImageLoadBacked (Operation End)
	public class PageFault_ImageLoadBacked {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// DeviceChar
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? DeviceChar {
			get {
				return (ManagementObject["DeviceChar"] as System.UInt32?);
			}
			set {
				ManagementObject["DeviceChar"] = value;				
			}
		}
		
		// FileChar
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? FileChar {
			get {
				return (ManagementObject["FileChar"] as System.UInt32?);
			}
			set {
				ManagementObject["FileChar"] = value;				
			}
		}
		
		// FileObject
		//	--> BaseTypeName: Pointer ValueType: Simple
		public System.UInt32? FileObject {
			get {
				return (ManagementObject["FileObject"] as System.UInt32?);
			}
			set {
				ManagementObject["FileObject"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority - 1
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority - 1
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// LoadFlags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? LoadFlags {
			get {
				return (ManagementObject["LoadFlags"] as System.UInt32?);
			}
			set {
				ManagementObject["LoadFlags"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_ImageLoadBacked(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_ImageLoadBacked> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_ImageLoadBacked> items = new List<PageFault_ImageLoadBacked>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_ImageLoadBacked";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_ImageLoadBacked(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_HeapRangeTypeGroup (Operation End)
	public class PageFault_HeapRangeTypeGroup {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority - 1
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority - 1
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// HeapHandle
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? HeapHandle {
			get {
				return (ManagementObject["HeapHandle"] as System.UInt32?);
			}
			set {
				ManagementObject["HeapHandle"] = value;				
			}
		}
		
		// HRAddress
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? HRAddress {
			get {
				return (ManagementObject["HRAddress"] as System.UInt32?);
			}
			set {
				ManagementObject["HRAddress"] = value;				
			}
		}
		
		// HRSize
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.Object HRSize {
			get {
				return (ManagementObject["HRSize"]);
			}
			set {
				ManagementObject["HRSize"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_HeapRangeTypeGroup(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_HeapRangeTypeGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_HeapRangeTypeGroup> items = new List<PageFault_HeapRangeTypeGroup>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_HeapRangeTypeGroup";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_HeapRangeTypeGroup(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_HeapRangeCreate (Operation End)
	public class PageFault_HeapRangeCreate {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// FirstRangeSize
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.Object FirstRangeSize {
			get {
				return (ManagementObject["FirstRangeSize"]);
			}
			set {
				ManagementObject["FirstRangeSize"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority - 1
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority - 1
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// HeapHandle
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? HeapHandle {
			get {
				return (ManagementObject["HeapHandle"] as System.UInt32?);
			}
			set {
				ManagementObject["HeapHandle"] = value;				
			}
		}
		
		// HRCreateFlags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? HRCreateFlags {
			get {
				return (ManagementObject["HRCreateFlags"] as System.UInt32?);
			}
			set {
				ManagementObject["HRCreateFlags"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_HeapRangeCreate(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_HeapRangeCreate> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_HeapRangeCreate> items = new List<PageFault_HeapRangeCreate>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_HeapRangeCreate";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_HeapRangeCreate(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PageFault_VirtualRotate (Operation End)
	public class PageFault_VirtualRotate {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// BaseAddress
		//	--> BaseTypeName: Pointer ValueType: SimpleMap
		// Map
		// 0	Null
		public System.UInt32? BaseAddress {
			get {
				return (ManagementObject["BaseAddress"] as System.UInt32?);
			}
			set {
				ManagementObject["BaseAddress"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		// 0x00000001	Write
		// 0x00000002	Execute
		// 0x00000004	Hard Fault
		// 0x00000008	IO Page Priority - 1
		// 0x00000010	IO Page Priority - 2
		// 0x00000020	IO Page Priority - 4
		// 0x00000040	Background Memory Priority - 1
		// 0x00000080	Background Memory Priority - 2
		// 0x00000100	Background Memory Priority - 4
		// 0x00000200	Thread Is Read-Ahead Thread
		// 0x00000400	Page Belongs to RAMCompressor
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// SizeInBytes
		//	--> BaseTypeName: Uint64 ValueType: Simple
		public System.Object SizeInBytes {
			get {
				return (ManagementObject["SizeInBytes"]);
			}
			set {
				ManagementObject["SizeInBytes"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PageFault_VirtualRotate(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PageFault_VirtualRotate> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PageFault_VirtualRotate> items = new List<PageFault_VirtualRotate>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PageFault_VirtualRotate";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PageFault_VirtualRotate(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: PerfInfo_V2 (Operation End)
	public class PerfInfo_V2 {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public PerfInfo_V2(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<PerfInfo_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<PerfInfo_V2> items = new List<PerfInfo_V2>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from PerfInfo_V2";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new PerfInfo_V2(obj));
			}
			
			return(items);
		}
		
	};
	
	// Event: FinalizeKTimer2 (Operation End)
	public class FinalizeKTimer2 {
		
		// A property to hold the WMI MO
		public ManagementObject ManagementObject {
			get;
			set;
		}
		
		// DisableCallback
		//	--> BaseTypeName: Pointer ValueType: Simple
		public System.UInt32? DisableCallback {
			get {
				return (ManagementObject["DisableCallback"] as System.UInt32?);
			}
			set {
				ManagementObject["DisableCallback"] = value;				
			}
		}
		
		// DisableContext
		//	--> BaseTypeName: Pointer ValueType: Simple
		public System.UInt32? DisableContext {
			get {
				return (ManagementObject["DisableContext"] as System.UInt32?);
			}
			set {
				ManagementObject["DisableContext"] = value;				
			}
		}
		
		// Flags
		//	--> BaseTypeName: Uint32 ValueType: Simple
		public System.UInt32? Flags {
			get {
				return (ManagementObject["Flags"] as System.UInt32?);
			}
			set {
				ManagementObject["Flags"] = value;				
			}
		}
		
		// Timer
		//	--> BaseTypeName: Pointer ValueType: Simple
		public System.UInt32? Timer {
			get {
				return (ManagementObject["Timer"] as System.UInt32?);
			}
			set {
				ManagementObject["Timer"] = value;				
			}
		}
		
		// Constructor for the event class that takes a ManagmentObject and performs a lightweight "cast"
		public FinalizeKTimer2(ManagementObject obj)  {
			ManagementObject = obj;
		}
		
		public static IList<FinalizeKTimer2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<FinalizeKTimer2> items = new List<FinalizeKTimer2>();
			
			// Basic setup of the WMI connection
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			
			// WQL Query, can be modified with a filter if the parameter is provided
			var ObjectQuery = "select * from FinalizeKTimer2";
			if (!string.IsNullOrEmpty(filter)) {
				ObjectQuery += " where " + filter;
			}
			
			// Setup the object seracher and its options
			var query = new ObjectQuery(ObjectQuery);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			
			// Iterate rows and "cast" each instance as a specfic type.
			// Allows for strong typing
			foreach(ManagementObject obj in searcher.Get()) {
				items.Add(new FinalizeKTimer2(obj));
			}
			
			return(items);
		}
		
	};
	
}
