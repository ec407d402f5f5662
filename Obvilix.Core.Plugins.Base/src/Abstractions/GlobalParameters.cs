namespace Obvilix.Core.Plugins.Base.Abstractions;

public static class GlobalParameters
{
    /// <summary>
    /// Device ID of the entra (or form entra) object.
    /// </summary>
    public const string AADDeviceID = nameof(AADDeviceID);

    /// <summary>
    /// Tenant ID of a device or user
    /// </summary>
    public const string AADTenantID = nameof(AADTenantID);

    /// <summary>
    /// Application
    /// </summary>
    public const string Application = nameof(Application);

    /// <summary>
    /// Arguments
    /// </summary>
    public const string Arguments = nameof(Arguments);

    /// <summary>
    /// Name of a computer (hostname). Use <see cref="ComputerNames"/> to specify multiple devices instead
    /// </summary>
    public const string ComputerName = nameof(ComputerName);

    /// <summary>
    /// Collection of computer names
    /// </summary>
    public const string ComputerNames = nameof(ComputerNames);

    /// <summary>
    /// Display Name
    /// </summary>
    public const string DisplayName = nameof(DisplayName);

    /// <summary>
    /// Domain Name
    /// </summary>
    public const string Domain = nameof(Domain);

    /// <summary>
    /// End date
    /// </summary>
    public const string EndDate = nameof(EndDate);

    /// <summary>
    /// Executable
    /// </summary>
    public const string Executable = nameof(Executable);

    /// <summary>
    /// GUID of a Unique ID (such as volumes)
    /// </summary>
    public const string Guid = nameof(Guid);

    /// <summary>
    /// Declarative custom input parameters
    /// </summary>
    public const string InputParameters = nameof(InputParameters);

    /// <summary>
    /// IP Address
    /// </summary>
    public const string IPAddress = nameof(IPAddress);

    /// <summary>
    /// Name or hostname 
    /// </summary>
    public const string Name = nameof(Name);

    /// <summary>
    /// New name for renaming a hostname
    /// </summary>
    public const string NewName = nameof(NewName);

    /// <summary>
    /// Old name to rename from
    /// </summary>
    public const string OldName = nameof(OldName);

    /// <summary>
    /// A path inside a file system (linux or windows)
    /// </summary>
    public const string Path = nameof(Path);

    /// <summary>
    /// Single Permission  
    /// </summary>
    public const string Permission = nameof(Permission);

    /// <summary>
    /// Collection of Permissions
    /// </summary>
    public const string Permissions = nameof(Permissions);

    /// <summary>
    /// Process ID to kill or query for information
    /// </summary>
    public const string ProcessID = nameof(ProcessID);

    /// <summary>
    /// Query Text for Database statements
    /// </summary>
    public const string QueryText = nameof(QueryText);

    /// <summary>
    /// Resource ID of SCCM
    /// </summary>
    public const string ResourceID = nameof(ResourceID);

    /// <summary>
    /// Single SID/UID
    /// </summary>
    public const string Sid = nameof(Sid);

    /// <summary>
    /// Collection of SIDs/UIDs of the device or user
    /// </summary>
    public const string Sids = nameof(Sids);

    /// <summary>
    /// Site code (SCCM)
    /// </summary>
    public const string SiteCode = nameof(SiteCode);

    /// <summary>
    /// SCCM SMS Provider
    /// </summary>
    public const string SmsProvider = nameof(SmsProvider);

    /// <summary>
    /// Microsoft SQL Database
    /// </summary>
    public const string SqlDatabase = "SQLDatabase";

    /// <summary>
    /// Sql Server
    /// </summary>
    public const string SqlServer = nameof(SqlServer);

    /// <summary>
    /// Start Date
    /// </summary>
    public const string StartDate = nameof(StartDate);

    /// <summary>
    /// Task Name or Target
    /// </summary>
    public const string Target = nameof(Target);

    /// <summary>
    /// Timeout (single value)
    /// </summary>
    public const string Timeout = nameof(Timeout);

    /// <summary>
    /// Username or samaccountname
    /// </summary>
    public const string UserName = nameof(UserName);

    /// <summary>
    /// Collection of Usernames
    /// </summary>
    public const string UserNames = nameof(UserNames);   

    /// <summary>
    /// Volume or mountpoint
    /// </summary>
    public const string Volume = nameof(Volume);

    /// <summary>
    /// Whether the object is a group
    /// </summary>
    public const string IsGroup = nameof(IsGroup);

    /// <summary>
    /// Plugin
    /// </summary>
    public const string Plugin = nameof(Plugin);

    /// <summary>
    /// Action
    /// </summary>
    public const string Action = nameof(Action);

    /// <summary>
    /// Password
    /// </summary>
    public const string Password = nameof(Password);

    /// <summary>
    /// Proxy certificate
    /// </summary>
    public const string ProxyCertificate = nameof(ProxyCertificate);
}
