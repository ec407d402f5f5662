/*
 * Wraps a set of WMI classes from the root\cimv2 namespace as typed C# objects, each holding one
 * ManagementObject and exposing its properties through the WMI property indexer. Reads convert
 * with as casts, so a missing value or one of another runtime type comes back as null instead of
 * throwing. Each class has a static GetInstances that connects to root\cimv2 on a named computer,
 * runs a select-all WQL query with an optional where clause, and wraps every returned object in
 * enumeration order. The security descriptor helper also has static methods that invoke the
 * class's conversion methods and wrap the out-parameter object in a small nested result type. No
 * state is shared between calls: each call builds its own scope, searcher or class binding.
 */
namespace MelvoTro.root.cimv2 {

    
/// <summary>
/// Typed view over one CIM_LogicalIdentity instance, whose two properties are read and written by
/// name on the wrapped object.
/// </summary>
public class CIM_LogicalIdentity {
    /// <summary>
    /// Every property below goes through this object, so if it is null, each getter and setter
    /// throws NullReferenceException.
    /// </summary>
    public System.Management.ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// The as cast returns null both when the property has no value and when its value is not a
    /// string. The setter only changes the wrapped object's copy, and this class makes no call that
    /// writes the instance back to WMI.
    /// </summary>
    public string SameElement { get => ManagementObject["SameElement"] as string; set => ManagementObject["SameElement"] = value; }
    public string SystemElement { get => ManagementObject["SystemElement"] as string; set => ManagementObject["SystemElement"] = value; }


    /// <summary>
    /// Stores the object as given, with no null check and no check that it is really a
    /// CIM_LogicalIdentity instance.
    /// </summary>
    public CIM_LogicalIdentity(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Runs a WQL query and returns a new list with one wrapper per matching instance. With the
    /// defaults (".", "", 20) it queries the local machine for every instance with no where clause.
    /// A query that matches nothing returns an empty list, not null. Connection or query errors
    /// propagate as exceptions, and no partial list is returned.
    /// </summary>
    public static System.Collections.Generic.IList<CIM_LogicalIdentity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<CIM_LogicalIdentity> output = new System.Collections.Generic.List<CIM_LogicalIdentity>();

        // The path is built by plain concatenation. For example, computerName "srv1" gives
        // \\srv1\root\cimv2, and the default "." gives \\.\root\cimv2, the local machine.
        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        // Connecting first means that an unreachable host or a denied login throws here, before
        // any query object is built.
        scope.Connect();

        string queryString = "select * from CIM_LogicalIdentity";
        // IsNullOrEmpty treats both null and "" as no filter, so neither adds a where clause.
        if (!string.IsNullOrEmpty(filter)) {
            // The filter is WQL text appended as is, with no quoting or validation. For example,
            // filter "SameElement like '%x%'" yields "select * from CIM_LogicalIdentity where
            // SameElement like '%x%'". A malformed filter fails only when the query runs.
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
        // default 20 means 20 minutes. The value sets the searcher's operation timeout, not the
        // Connect call above.
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        // searcher.Get() runs the query, and the loop wraps results in the order WMI returns them.
        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new CIM_LogicalIdentity(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Typed view over a Win32_ActiveRoute instance, shaped like CIM_LogicalIdentity with the same two
/// string properties.
/// </summary>
public class Win32_ActiveRoute {
    public System.Management.ManagementObject ManagementObject { get; set; }
    public string SameElement { get => ManagementObject["SameElement"] as string; set => ManagementObject["SameElement"] = value; }
    public string SystemElement { get => ManagementObject["SystemElement"] as string; set => ManagementObject["SystemElement"] = value; }


    /// <summary>
    /// Keeps the caller's object. Reads and writes through this wrapper act on that same object
    /// instance.
    /// </summary>
    public Win32_ActiveRoute(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Same flow as the other GetInstances methods: connect, build "select * from
    /// Win32_ActiveRoute" plus an optional where clause, then wrap each result.
    /// </summary>
    public static System.Collections.Generic.IList<Win32_ActiveRoute> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<Win32_ActiveRoute> output = new System.Collections.Generic.List<Win32_ActiveRoute>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();

        string queryString = "select * from Win32_ActiveRoute";
        if (!string.IsNullOrEmpty(filter)) {
            // Without a filter, the query returns every Win32_ActiveRoute instance in the
            // namespace.
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        // connectTimeout is taken as whole minutes, so a value of 0 gives a zero timeout.
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new Win32_ActiveRoute(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Typed view over Win32_OfflineFilesUserConfiguration, with one string-array property and three
/// nullable boolean flags.
/// </summary>
public class Win32_OfflineFilesUserConfiguration {
    public System.Management.ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// The as cast to string[] returns null when the property is unset. Assigning null through the
    /// setter stores null on the wrapped object.
    /// </summary>
    public string[] AssignedOfflineFiles { get => ManagementObject["AssignedOfflineFiles"] as string[]; set => ManagementObject["AssignedOfflineFiles"] = value; }
    /// <summary>
    /// The as cast to bool? unboxes a boxed Boolean, and any other stored type reads as null. A
    /// null result therefore does not tell an unset flag apart from a type mismatch.
    /// </summary>
    public bool? IsConfiguredByWMI { get => ManagementObject["IsConfiguredByWMI"] as bool?; set => ManagementObject["IsConfiguredByWMI"] = value; }
    public bool? MakeAvailableOfflineButtonRemoved { get => ManagementObject["MakeAvailableOfflineButtonRemoved"] as bool?; set => ManagementObject["MakeAvailableOfflineButtonRemoved"] = value; }
    public bool? WorkOfflineButtonRemoved { get => ManagementObject["WorkOfflineButtonRemoved"] as bool?; set => ManagementObject["WorkOfflineButtonRemoved"] = value; }


    public Win32_OfflineFilesUserConfiguration(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Returns every Win32_OfflineFilesUserConfiguration instance that matches the optional WQL
    /// filter, wrapped one to one.
    /// </summary>
    public static System.Collections.Generic.IList<Win32_OfflineFilesUserConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<Win32_OfflineFilesUserConfiguration> output = new System.Collections.Generic.List<Win32_OfflineFilesUserConfiguration>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        // Each call opens its own scope, so nothing is cached between calls.
        scope.Connect();

        string queryString = "select * from Win32_OfflineFilesUserConfiguration";
        if (!string.IsNullOrEmpty(filter)) {
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        // A search that runs past this many minutes raises an exception from the enumeration
        // below, rather than returning a short list.
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new Win32_OfflineFilesUserConfiguration(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Typed view over a Win32_AccountSID instance, exposing two string properties, Element and
/// Setting.
/// </summary>
public class Win32_AccountSID {
    public System.Management.ManagementObject ManagementObject { get; set; }
    public string Element { get => ManagementObject["Element"] as string; set => ManagementObject["Element"] = value; }
    public string Setting { get => ManagementObject["Setting"] as string; set => ManagementObject["Setting"] = value; }


    /// <summary>
    /// Keeps the object reference without copying it, so other holders of the same object see
    /// changes made through the setters.
    /// </summary>
    public Win32_AccountSID(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Queries Win32_AccountSID on the given computer. computerName is spliced into the scope path
    /// without checks, so an empty string gives the path \\\root\cimv2.
    /// </summary>
    public static System.Collections.Generic.IList<Win32_AccountSID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<Win32_AccountSID> output = new System.Collections.Generic.List<Win32_AccountSID>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();

        string queryString = "select * from Win32_AccountSID";
        if (!string.IsNullOrEmpty(filter)) {
            // Callers must pass only the condition, without the word where. For example, "Setting
            // like '%S-1%'" becomes "... where Setting like '%S-1%'".
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        // Sets the searcher timeout, built from connectTimeout as minutes in the same way as in
        // the other query methods.
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new Win32_AccountSID(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Typed view over CIM_Location, with three string properties: Address, Name and PhysicalPosition.
/// </summary>
public class CIM_Location {
    public System.Management.ManagementObject ManagementObject { get; set; }
    public string Address { get => ManagementObject["Address"] as string; set => ManagementObject["Address"] = value; }
    public string Name { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }
    /// <summary>
    /// Reads as null when PhysicalPosition is absent or is not a string.
    /// </summary>
    public string PhysicalPosition { get => ManagementObject["PhysicalPosition"] as string; set => ManagementObject["PhysicalPosition"] = value; }


    public CIM_Location(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Returns a fresh list of wrapped CIM_Location instances, filtered by the optional WQL
    /// condition.
    /// </summary>
    public static System.Collections.Generic.IList<CIM_Location> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<CIM_Location> output = new System.Collections.Generic.List<CIM_Location>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();

        string queryString = "select * from CIM_Location";
        if (!string.IsNullOrEmpty(filter)) {
            // The filter is appended after a single space and "where", so leading spaces in the
            // filter are harmless, but a filter that already starts with "where" makes the query
            // invalid.
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            // Each ManagementObject from the result set becomes exactly one CIM_Location, in
            // enumeration order.
            output.Add(new CIM_Location(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Typed view over CIM_DependencyContext, with string properties Context and Dependency.
/// </summary>
public class CIM_DependencyContext {
    public System.Management.ManagementObject ManagementObject { get; set; }
    public string Context { get => ManagementObject["Context"] as string; set => ManagementObject["Context"] = value; }
    public string Dependency { get => ManagementObject["Dependency"] as string; set => ManagementObject["Dependency"] = value; }


    public CIM_DependencyContext(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Runs "select * from CIM_DependencyContext" with an optional where clause against root\cimv2
    /// on computerName.
    /// </summary>
    public static System.Collections.Generic.IList<CIM_DependencyContext> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<CIM_DependencyContext> output = new System.Collections.Generic.List<CIM_DependencyContext>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();

        string queryString = "select * from CIM_DependencyContext";
        if (!string.IsNullOrEmpty(filter)) {
            // A filter made only of spaces is not empty, so it still adds a where clause and
            // produces a query with no condition.
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new CIM_DependencyContext(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Typed view over Win32Reg_AddRemovePrograms64, with five string properties. InstallDate is read
/// as a string, so no date parsing happens here.
/// </summary>
public class Win32Reg_AddRemovePrograms64 {
    public System.Management.ManagementObject ManagementObject { get; set; }
    public string DisplayName { get => ManagementObject["DisplayName"] as string; set => ManagementObject["DisplayName"] = value; }
    /// <summary>
    /// The as cast to string gives null if the stored value has any other runtime type. No
    /// conversion is attempted.
    /// </summary>
    public string InstallDate { get => ManagementObject["InstallDate"] as string; set => ManagementObject["InstallDate"] = value; }
    public string ProdID { get => ManagementObject["ProdID"] as string; set => ManagementObject["ProdID"] = value; }
    public string Publisher { get => ManagementObject["Publisher"] as string; set => ManagementObject["Publisher"] = value; }
    public string Version { get => ManagementObject["Version"] as string; set => ManagementObject["Version"] = value; }


    public Win32Reg_AddRemovePrograms64(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Queries Win32Reg_AddRemovePrograms64 in root\cimv2. If the namespace has no such class, the
    /// query fails and the exception propagates from this method.
    /// </summary>
    public static System.Collections.Generic.IList<Win32Reg_AddRemovePrograms64> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<Win32Reg_AddRemovePrograms64> output = new System.Collections.Generic.List<Win32Reg_AddRemovePrograms64>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();

        string queryString = "select * from Win32Reg_AddRemovePrograms64";
        if (!string.IsNullOrEmpty(filter)) {
            // For example, filter "Publisher = 'X'" gives "select * from
            // Win32Reg_AddRemovePrograms64 where Publisher = 'X'".
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new Win32Reg_AddRemovePrograms64(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Typed view over Win32_WinSAT, with score properties as nullable floats, a string TimeTaken and a
/// nullable uint assessment state.
/// </summary>
public class Win32_WinSAT {
    public System.Management.ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// The as cast to float? succeeds only when the stored value is a boxed float. A score stored
    /// as double or another numeric type reads as null instead of being converted.
    /// </summary>
    public float? CPUScore { get => ManagementObject["CPUScore"] as float?; set => ManagementObject["CPUScore"] = value; }
    public float? D3DScore { get => ManagementObject["D3DScore"] as float?; set => ManagementObject["D3DScore"] = value; }
    public float? DiskScore { get => ManagementObject["DiskScore"] as float?; set => ManagementObject["DiskScore"] = value; }
    public float? GraphicsScore { get => ManagementObject["GraphicsScore"] as float?; set => ManagementObject["GraphicsScore"] = value; }
    public float? MemoryScore { get => ManagementObject["MemoryScore"] as float?; set => ManagementObject["MemoryScore"] = value; }
    public string TimeTaken { get => ManagementObject["TimeTaken"] as string; set => ManagementObject["TimeTaken"] = value; }
    /// <summary>
    /// Nullable uint read with the same rule: any stored type other than a boxed uint yields null.
    /// </summary>
    public uint? WinSATAssessmentState { get => ManagementObject["WinSATAssessmentState"] as uint?; set => ManagementObject["WinSATAssessmentState"] = value; }
    public float? WinSPRLevel { get => ManagementObject["WinSPRLevel"] as float?; set => ManagementObject["WinSPRLevel"] = value; }


    public Win32_WinSAT(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Returns each Win32_WinSAT instance as a wrapper, using the shared connect, query and wrap
    /// sequence.
    /// </summary>
    public static System.Collections.Generic.IList<Win32_WinSAT> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<Win32_WinSAT> output = new System.Collections.Generic.List<Win32_WinSAT>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();

        string queryString = "select * from Win32_WinSAT";
        if (!string.IsNullOrEmpty(filter)) {
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        // The 20-minute default also applies here, so a slow remote host can block the caller that
        // long.
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new Win32_WinSAT(obj));
        }

        return output;       
    }
}
    

    
/// <summary>
/// Wraps Win32_SecurityDescriptorHelper. It has no typed properties, and its static methods convert
/// security descriptors between the WMI object, SDDL string and binary forms by calling the WMI
/// class methods.
/// </summary>
public class Win32_SecurityDescriptorHelper {
    public System.Management.ManagementObject ManagementObject { get; set; }


    public Win32_SecurityDescriptorHelper(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Works like the other GetInstances methods. Because the wrapper has no typed properties,
    /// callers read the results only through ManagementObject.
    /// </summary>
    public static System.Collections.Generic.IList<Win32_SecurityDescriptorHelper> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<Win32_SecurityDescriptorHelper> output = new System.Collections.Generic.List<Win32_SecurityDescriptorHelper>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        scope.Connect();

        string queryString = "select * from Win32_SecurityDescriptorHelper";
        if (!string.IsNullOrEmpty(filter)) {
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            output.Add(new Win32_SecurityDescriptorHelper(obj));
        }

        return output;       
    }
    
    /// <summary>
    /// Invokes Win32SDToSDDL on computerName and wraps the out parameters. An invocation error
    /// propagates as an exception, while a failure reported by the method itself shows only in
    /// ReturnValue.
    /// </summary>
    public static Win32_SecurityDescriptorHelper_Win32SDToSDDLReturnValue Win32SDToSDDL(__SecurityDescriptor Descriptor, string computerName = ".") {
        // Binds to the class itself, not an instance, because these conversions are static WMI
        // methods called on the class.
        System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(@"\\" + computerName + @"\:Win32_SecurityDescriptorHelper");

        // GetMethodParameters returns a blank in-parameter object for the named method. An unknown
        // method name throws here.
        System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("Win32SDToSDDL");
        // The parameter name must match the WMI method signature exactly. The Descriptor argument
        // is stored on the in-parameters without checks.
        inParams["Descriptor"] = Descriptor;


        
        // InvokeMethod returns the out-parameter object, and the wrapper exposes ReturnValue and
        // SDDL from it. The third argument, null, passes no invoke options.
        return new Win32_SecurityDescriptorHelper_Win32SDToSDDLReturnValue(mgmtClass.InvokeMethod("Win32SDToSDDL", inParams, null));
    }
    
    /// <summary>
    /// Same steps as Win32SDToSDDL, calling Win32SDToBinarySD instead. The result exposes the
    /// descriptor as a byte array.
    /// </summary>
    public static Win32_SecurityDescriptorHelper_Win32SDToBinarySDReturnValue Win32SDToBinarySD(__SecurityDescriptor Descriptor, string computerName = ".") {
        System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(@"\\" + computerName + @"\:Win32_SecurityDescriptorHelper");

        System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("Win32SDToBinarySD");
        inParams["Descriptor"] = Descriptor;


        
        return new Win32_SecurityDescriptorHelper_Win32SDToBinarySDReturnValue(mgmtClass.InvokeMethod("Win32SDToBinarySD", inParams, null));
    }
    
    /// <summary>
    /// Takes an SDDL string and asks WMI to build the descriptor object. The string is passed as
    /// is, so a malformed string is reported only through the call's result or exception.
    /// </summary>
    public static Win32_SecurityDescriptorHelper_SDDLToWin32SDReturnValue SDDLToWin32SD(string SDDL, string computerName = ".") {
        System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(@"\\" + computerName + @"\:Win32_SecurityDescriptorHelper");

        System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("SDDLToWin32SD");
        inParams["SDDL"] = SDDL;


        
        return new Win32_SecurityDescriptorHelper_SDDLToWin32SDReturnValue(mgmtClass.InvokeMethod("SDDLToWin32SD", inParams, null));
    }
    
    /// <summary>
    /// Converts an SDDL string to binary form through WMI. The bytes come back in the BinarySD
    /// property of the result.
    /// </summary>
    public static Win32_SecurityDescriptorHelper_SDDLToBinarySDReturnValue SDDLToBinarySD(string SDDL, string computerName = ".") {
        System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(@"\\" + computerName + @"\:Win32_SecurityDescriptorHelper");

        System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("SDDLToBinarySD");
        inParams["SDDL"] = SDDL;


        
        return new Win32_SecurityDescriptorHelper_SDDLToBinarySDReturnValue(mgmtClass.InvokeMethod("SDDLToBinarySD", inParams, null));
    }
    
    /// <summary>
    /// Takes a binary descriptor and returns the out parameters wrapped. The result's Descriptor
    /// property reads the embedded value with an as cast.
    /// </summary>
    public static Win32_SecurityDescriptorHelper_BinarySDToWin32SDReturnValue BinarySDToWin32SD(byte[] BinarySD, string computerName = ".") {
        System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(@"\\" + computerName + @"\:Win32_SecurityDescriptorHelper");

        System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("BinarySDToWin32SD");
        // The byte array is handed to WMI as is, and its length and content are not checked here.
        inParams["BinarySD"] = BinarySD;


        
        return new Win32_SecurityDescriptorHelper_BinarySDToWin32SDReturnValue(mgmtClass.InvokeMethod("BinarySDToWin32SD", inParams, null));
    }
    
    /// <summary>
    /// Converts a binary descriptor to an SDDL string. The steps are the same as the other
    /// conversion methods: bind to the class, fill the in-parameters, invoke, then wrap.
    /// </summary>
    public static Win32_SecurityDescriptorHelper_BinarySDToSDDLReturnValue BinarySDToSDDL(byte[] BinarySD, string computerName = ".") {
        System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(@"\\" + computerName + @"\:Win32_SecurityDescriptorHelper");

        System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("BinarySDToSDDL");
        inParams["BinarySD"] = BinarySD;


        
        return new Win32_SecurityDescriptorHelper_BinarySDToSDDLReturnValue(mgmtClass.InvokeMethod("BinarySDToSDDL", inParams, null));
    }
    
    /// <summary>
    /// Out-parameter view for Win32SDToSDDL. Like the other result types, it reads its values by
    /// name from the wrapped ManagementBaseObject.
    /// </summary>
    public class Win32_SecurityDescriptorHelper_Win32SDToSDDLReturnValue {
        public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
        /// <summary>
        /// Null when the out parameters carry no ReturnValue or carry it as a type other than uint.
        /// Otherwise it is the status code the WMI method returned.
        /// </summary>
        public uint? ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value; }
        /// <summary>
        /// Reads null if the out parameters do not hold an SDDL string, so callers should check
        /// ReturnValue before relying on it.
        /// </summary>
        public string SDDL { get => ManagementBaseObject["SDDL"] as string; set => ManagementBaseObject["SDDL"] = value; }

        
        
        public Win32_SecurityDescriptorHelper_Win32SDToSDDLReturnValue(System.Management.ManagementBaseObject obj) {
            ManagementBaseObject = obj;
        }        
    }
    
    public class Win32_SecurityDescriptorHelper_Win32SDToBinarySDReturnValue {
        public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
        /// <summary>
        /// The converted binary form. The as cast gives null unless the stored value is a byte
        /// array.
        /// </summary>
        public byte[] BinarySD { get => ManagementBaseObject["BinarySD"] as byte[]; set => ManagementBaseObject["BinarySD"] = value; }
        public uint? ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value; }

        
        
        public Win32_SecurityDescriptorHelper_Win32SDToBinarySDReturnValue(System.Management.ManagementBaseObject obj) {
            ManagementBaseObject = obj;
        }        
    }
    
    public class Win32_SecurityDescriptorHelper_SDDLToWin32SDReturnValue {
        public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
        /// <summary>
        /// The as cast to __SecurityDescriptor gives null whenever the stored value is not an
        /// instance of that type.
        /// </summary>
        public __SecurityDescriptor Descriptor { get => ManagementBaseObject["Descriptor"] as __SecurityDescriptor; set => ManagementBaseObject["Descriptor"] = value; }
        public uint? ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value; }

        
        
        public Win32_SecurityDescriptorHelper_SDDLToWin32SDReturnValue(System.Management.ManagementBaseObject obj) {
            ManagementBaseObject = obj;
        }        
    }
    
    public class Win32_SecurityDescriptorHelper_SDDLToBinarySDReturnValue {
        public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
        /// <summary>
        /// Holds the converted descriptor bytes, or null when the out parameters carry none.
        /// </summary>
        public byte[] BinarySD { get => ManagementBaseObject["BinarySD"] as byte[]; set => ManagementBaseObject["BinarySD"] = value; }
        public uint? ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value; }

        
        
        public Win32_SecurityDescriptorHelper_SDDLToBinarySDReturnValue(System.Management.ManagementBaseObject obj) {
            ManagementBaseObject = obj;
        }        
    }
    
    public class Win32_SecurityDescriptorHelper_BinarySDToWin32SDReturnValue {
        public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
        /// <summary>
        /// Read with an as cast to the descriptor type, so any other stored type reads as null.
        /// </summary>
        public __SecurityDescriptor Descriptor { get => ManagementBaseObject["Descriptor"] as __SecurityDescriptor; set => ManagementBaseObject["Descriptor"] = value; }
        public uint? ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value; }

        
        
        public Win32_SecurityDescriptorHelper_BinarySDToWin32SDReturnValue(System.Management.ManagementBaseObject obj) {
            ManagementBaseObject = obj;
        }        
    }
    
    public class Win32_SecurityDescriptorHelper_BinarySDToSDDLReturnValue {
        public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
        public uint? ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value; }
        /// <summary>
        /// The SDDL text produced from the binary input. It reads null when the value is absent.
        /// </summary>
        public string SDDL { get => ManagementBaseObject["SDDL"] as string; set => ManagementBaseObject["SDDL"] = value; }

        
        
        public Win32_SecurityDescriptorHelper_BinarySDToSDDLReturnValue(System.Management.ManagementBaseObject obj) {
            ManagementBaseObject = obj;
        }        
    }
}
    

    
/// <summary>
/// Typed view over CIM_Setting, with string properties Caption, Description and SettingID.
/// </summary>
public class CIM_Setting {
    public System.Management.ManagementObject ManagementObject { get; set; }
    public string Caption { get => ManagementObject["Caption"] as string; set => ManagementObject["Caption"] = value; }
    public string Description { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }
    /// <summary>
    /// The setter writes only to the wrapped object. This class has no call that sends the change
    /// back to WMI.
    /// </summary>
    public string SettingID { get => ManagementObject["SettingID"] as string; set => ManagementObject["SettingID"] = value; }


    public CIM_Setting(System.Management.ManagementObject obj) {
        ManagementObject = obj;
    }
    

    
    /// <summary>
    /// Returns every CIM_Setting instance matching the optional filter, with one wrapper per
    /// object.
    /// </summary>
    public static System.Collections.Generic.IList<CIM_Setting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
        System.Collections.Generic.List<CIM_Setting> output = new System.Collections.Generic.List<CIM_Setting>();

        System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
        // Throws here if the scope cannot be reached, before the query string is built.
        scope.Connect();

        string queryString = "select * from CIM_Setting";
        if (!string.IsNullOrEmpty(filter)) {
            queryString += " where " + filter;
        }

        System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
        // For example, connectTimeout 5 gives TimeSpan(0, 5, 0), a five-minute limit on the
        // search.
        searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

        foreach (System.Management.ManagementObject obj in searcher.Get()) {
            // The wrapper keeps a reference to each enumerated object, so the list's items stay
            // tied to the objects the searcher returned.
            output.Add(new CIM_Setting(obj));
        }

        return output;       
    }
}
    

}
