/*
 * Defines the serializable data types used to pass action executions, audit and discovery records,
 * agents, gateways, proxies, users, roles, scope filters, routes and trends, along with two
 * request classes. Most types carry [DataContract], so DataContractSerializer maps only their
 * [DataMember] properties, and many also implement IObvilixPluginResult. The request classes form
 * a chain of ConfigureParameters overrides: each one adds its named parameters and then hands the
 * builder to its base. The only shared state is the two static Empty instances of UpdateUserDto
 * and UserDto.
 */
namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    using Obvilix.Core.Licensing.DataStructures;
    using Obvilix.Core.Plugins.Base.Abstractions;
    using Obvilix.Core.Plugins.TaskScheduler.Abstractions;
    using System;

#nullable enable
    using System.Collections.Generic;
    using System.Runtime.Serialization;



    [DataContract]
    public class ActionExecutionGroupDtoCore
    {
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public string? Name { get; set; }

        /// <summary>
        /// Type defaults to ActionExecutionGroupTypeCore.Unknown, the enum's zero value, until a
        /// caller assigns another value.
        /// </summary>
        [DataMember]
        public ActionExecutionGroupTypeCore Type { get; set; }

        /// <summary>
        /// Jobs starts as an empty list, so code that builds a group in memory can add jobs without
        /// a null check. DataContractSerializer creates objects without running constructors or
        /// initializers, so after deserialization the list holds only what the payload carried.
        /// </summary>
        [DataMember]
        public List<ActionExecutionGroupJobCore> Jobs { get; set; } = new List<ActionExecutionGroupJobCore>();
    }

    [DataContract]
    public class ActionExecutionGroupJobCore
    {
        [DataMember]
        public string JobID { get; set; }

        [DataMember]
        public string Plugin { get; set; }

        [DataMember]
        public string Action { get; set; }
    }

    [DataContract]
    public class AuditLogEntry
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public DateTime DateTime { get; set; }
        [DataMember]
        public string PluginName { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public string AuditTitle { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public int ErrorLevel { get; set; }

    }

    /// <summary>
    /// Because the class is marked obsolete, any use of ClientSideFilter raises a compiler warning.
    /// ServiceConnectionID is nullable, so a filter can exist with no connection.
    /// </summary>
    [DataContract]
    [Obsolete("Model moved to Product RightClickTools")]
    public class ClientSideFilter
    {
        [DataMember]
        public ClientSideFilterType Type { get; set; }
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public int? ServiceConnectionID { get; set; }
    }

    [DataContract]
    public class ConfigurationIssue : IObvilixPluginResult
    {
        /// <summary>
        /// Each instance built in code gets a fresh GUID string as its ID, so issues are distinct
        /// without the caller setting one. A deserialized instance keeps the ID from its payload,
        /// because DataContractSerializer does not run this constructor.
        /// </summary>
        public ConfigurationIssue() {
            this.ID = Guid.NewGuid().ToString();
        }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public IssueSeverity Severity { get; set; }

        [DataMember]
        public IssueVisibility Visibility { get; set; }

        [DataMember]
        public string DocumentationURL { get; set; }

        [DataMember]
        public string FixURL { get; set; }
    }

    [DataContract]
    public class DiscoverySyncAuditDto
    {
        [DataMember]
        public int ServiceConnectionID { get; set; }
        [DataMember]
        public string DiscoverySyncState { get; set; }
        [DataMember]
        public DateTime StateChangeDateTime { get; set; }
        [DataMember]
        public DateTime LastSuccessfulRunDateTime { get; set; }
        [DataMember]
        public int ErrorCount { get; set; }
    }

    [DataContract]
    public class ObvilixActionExecution : IObvilixPluginResult
    {
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public string UserID { get; set; }

        /// <summary>
        /// The actions have to be part of a job to group them
        /// </summary>
        [DataMember]
        public string JobID { get; set; }

        [DataMember]
        public string Plugin { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Completed stays null until a completion time is assigned, so readers must handle the
        /// missing value.
        /// </summary>
        [DataMember]
        public DateTime? Completed { get; set; }

    }

    [DataContract]
    public class ObvilixActionExecutionSummary : IObvilixPluginResult
    {
        /// <summary>
        /// Both collections are typed as read-only interfaces, so a consumer can enumerate and
        /// count them but cannot add to them. Neither has an initializer, so each is null until
        /// assigned.
        /// </summary>
        [DataMember]
        public IReadOnlyCollection<ObvilixActionExecutionCount> ActionCounts { get; set; }
        [DataMember]
        public IReadOnlyCollection<ObvilixUserExecutionCount> UserCounts { get; set; }
    }

    /// <summary>
    /// ObvilixActionExecutionCount has [DataMember] attributes but no [DataContract]. For such a
    /// type, DataContractSerializer ignores DataMember and serializes every public read/write
    /// property.
    /// </summary>
    public class ObvilixActionExecutionCount
    {
        [DataMember]
        public string Plugin { get; set; }
        [DataMember]
        public string Action { get; set; }
        [DataMember]
        public int ActionID { get; set; }
        [DataMember]
        public int ActionCount { get; set; }
    }

    /// <summary>
    /// Like ObvilixActionExecutionCount, this class has no [DataContract], so the same
    /// serialization rule applies to its properties.
    /// </summary>
    public class ObvilixUserExecutionCount
    {
        [DataMember]
        public string User { get; set; }
        [DataMember]
        public string Sid { get; set; }
        [DataMember]
        public int ActionCount { get; set; }
        [DataMember]
        public string TopAction { get; set; }
    }

    [DataContract]
    public class ObvilixAgent : IObvilixPluginResult
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string Certificate { get; set; }

        [DataMember]
        public bool Authorized { get; set; }

        [DataMember]
        public bool Connected { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string Gateway { get; set; }

        [DataMember]
        public DateTimeOffset LastConnected { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Manufacturer { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// LastConnectedDateTime converts the stored offset into the time zone of the machine
        /// running the code. For example, 10:00 +00:00 read on a UTC+2 machine yields 12:00 with
        /// DateTimeKind.Local. IgnoreDataMember keeps this value out of the contract, so only
        /// LastConnected is serialized.
        /// </summary>
        [IgnoreDataMember]
        public DateTime LastConnectedDateTime => LastConnected.LocalDateTime;
    }

    /// <summary>
    /// Each instance holds one gateway's Id and computer name together with the fields of one
    /// agent.
    /// </summary>
    [DataContract]
    public class ObvilixAgentGatewayAgentsDto
    {

        [DataMember]
        public int AgentGatewayId { get; set; }

        [DataMember]
        public string AgentGatewayComputerName { get; set; }

        [DataMember]
        public int AgentId { get; set; }

        [DataMember]
        public string AgentComputerName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Manufacturer { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string Certificate { get; set; }

        [DataMember]
        public bool Authorized { get; set; }

        [DataMember]
        public bool Connected { get; set; }

        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public DateTimeOffset LastConnected { get; set; }

        /// <summary>
        /// This uses the same conversion as ObvilixAgent.LastConnectedDateTime. The result depends
        /// on the time zone of the machine reading it, not on the sender's.
        /// </summary>
        [IgnoreDataMember]
        public DateTime LastConnectedDateTime => LastConnected.LocalDateTime;

    }

    [DataContract]
    public class ObvilixAgentGatewayDto
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string Certificate { get; set; }

        [DataMember]
        public bool Authorized { get; set; }

        [DataMember]
        public bool Connected { get; set; }

        [DataMember]
        public string Version { get; set; }
    }

    /// <summary>
    /// ObvilixLicenseDto has no serialization attributes. It pairs a license id with a
    /// LicenseManifest typed to ObvilixLicense.
    /// </summary>
    public class ObvilixLicenseDto
    {
        public int LicenseID { get; set; }
        public LicenseManifest<ObvilixLicense> ObvilixLicense { get; set; }
    }

    [DataContract]
    public class ObvilixPermission : IObvilixPluginResult
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Plugin { get; set; }
    }

    [DataContract]
    public class ObvilixProxy : IObvilixPluginResult
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Certificate { get; set; }

        [DataMember]
        public bool Authorized { get; set; }

        [DataMember]
        public bool Connected { get; set; }

        [DataMember]
        public string Version { get; set; }
    }

    [DataContract]
    public class ObvilixProxyJobDto : IObvilixPluginResult
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public bool Complete { get; set; }

        [DataMember]
        public ProxyType ProxyType { get; set; }
    }

    [DataContract]
    public class RootView : IObvilixPluginResult
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string ConnectionString { get; set; }
        [DataMember]
        public RootViewType Type { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
    }

    [DataContract]
    public class ObvilixUser : IObvilixPluginResult
    {
        [DataMember]
        public string Sid { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool IsGroup { get; set; }
    }

    [DataContract]
    public class ObvilixUserPermissions : IObvilixPluginResult
    {
        [DataMember]
        public string Sid { get; set; }
        /// <summary>
        /// All three permission lists start empty, so a freshly built instance can be filled or
        /// enumerated without null checks. As with other initializers here, deserialization leaves
        /// them as the payload sets them.
        /// </summary>
        [DataMember]
        public List<ObvilixPermission> AssignedRoles { get; set; } = new List<ObvilixPermission>();
        [DataMember]
        public List<ObvilixPermission> AvailableRoles { get; set; } = new List<ObvilixPermission>();
        [DataMember]
        public List<ObvilixPermission> EffectivePermissions { get; set; } = new List<ObvilixPermission>();
    }
    /// <summary>
    /// Requests derived from this class always carry a ServiceConnectionDto, supplied through the
    /// constructor and exposed for later change through the public setter.
    /// </summary>
    public class ServiceConnectionRequestBase : Base.Abstractions.ParameterBuilder.PluginRequestBase
    {
        public Base.Dto.ServiceConnectionDto ServiceConnection { get; set; }

        public ServiceConnectionRequestBase(Base.Dto.ServiceConnectionDto serviceConnection)
        {
            ServiceConnection = serviceConnection;
        }

        /// <summary>
        /// This adds the connection under the key "ServiceConnectionDto" and passes the result of
        /// Add on to PluginRequestBase. A subclass that overrides this method and calls base
        /// therefore has its own parameters added before this one.
        /// </summary>
        protected override void ConfigureParameters(Base.Abstractions.ParameterBuilder.PluginRequestBuilder builder)
        {
            base.ConfigureParameters(builder
                .Add("ServiceConnectionDto", ServiceConnection)
            );
        }
    }

    public class SmtpServiceConnectionRequest : ServiceConnectionRequestBase
    {
        /// <summary>
        /// The password is held in a private field rather than a property, so it leaves the object
        /// only through ConfigureParameters.
        /// </summary>
        private readonly string _password;

        public SmtpServiceConnectionRequest(Base.Dto.ServiceConnectionDto serviceConnection, string password)
                : base(serviceConnection)
        {
            _password = password;
        }

        /// <summary>
        /// For an SMTP request the order is: Password is added first, ServiceConnectionRequestBase
        /// then adds ServiceConnectionDto, and PluginRequestBase configures the builder last.
        /// </summary>
        protected override void ConfigureParameters(Base.Abstractions.ParameterBuilder.PluginRequestBuilder builder)
        {
            base.ConfigureParameters(builder
                .Add("Password", _password)
            );
        }
    }

    [DataContract]
    public class RoleDto
    {
        /// <summary>
        /// The empty constructor lets RoleDto be created without arguments. RoleForUserDto declares
        /// no constructor, so its implicit one calls this constructor, and without it
        /// RoleForUserDto would not compile.
        /// </summary>
        public RoleDto()
        {

        }

        public RoleDto(int id, string name)
        {
            Id = id;
            Name = name;

        }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// RoleForUserDto inherits Id and Name from RoleDto and adds scope filters, which start as an
    /// empty list.
    /// </summary>
    public class RoleForUserDto : RoleDto
    {
        [DataMember]
        public List<ScopeFilterDto> ScopeFilters { get; set; } = new List<ScopeFilterDto>();
    }

    [DataContract]
    public class RouteDto : IObvilixPluginResult
    {
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// Priority is unsigned, with a range of 0 to 4294967295, so a negative priority cannot be
        /// stored.
        /// </summary>
        [DataMember]
        public UInt32 Priority { get; set; }
        [DataMember]
        public RouteType Type { get; set; }
        /// <summary>
        /// The proxy, role and filter fields are all nullable, so a route may reference a proxy, a
        /// role, both or neither.
        /// </summary>
        [DataMember]
        public int? ProxyID { get; set; }
        [DataMember]
        public string? ProxyComputerName { get; set; }
        [DataMember]
        public string? ProxyUserName { get; set; }
        [DataMember]
        public string? Role { get; set; }
        [DataMember]
        public int? RoleId { get; set; }
        [DataMember]
        public int? FilterID { get; set; }
    }

    [DataContract]
    public class ScopeFilterDto : IObvilixPluginResult
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid AdObjectGuid { get; set; }

        [DataMember]
        public ScopeFilterType ScopeFilterType { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string SmsProvider { get; set; }

        [DataMember]
        public string SiteCode { get; set; }

        /// <summary>
        /// CollectionIDs has no initializer and is null unless set, unlike the list properties of
        /// most other types here.
        /// </summary>
        [DataMember]
        public List<string> CollectionIDs { get; set; }

        [DataMember]
        public string Group { get; set; }

        [DataMember]
        public string OU { get; set; }

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Determines whether or not the scope filter is a role filter
        /// (marking the top level of availability and based on the role)
        /// or an execution filter (being more detailed and for each granular action permission).
        /// </summary>
        [DataMember]
        public ScopeFilterPurpose ScopeFilterPurpose { get; set; }
        
        /// <summary>
        /// Filter is associated with a specific ServiceConnection (when applicable).
        /// </summary>
        [DataMember]
        public int? ServiceConnectionID { get; set; }

    }

    [DataContract]
    public class TrendCore
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ActionExecutionGroupTypeCore Type { get; set; }

        [DataMember]
        public virtual ScheduledTask ScheduledTask { get; set; }

        [DataMember]
        public List<TrendSnapshotCore> Snapshots { get; set; } = new List<TrendSnapshotCore>();
    }

    [DataContract]
    public class TrendSnapshotCore
    {
        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// TrendID is nullable, so a snapshot can exist without a trend id.
        /// </summary>
        [DataMember]
        public int? TrendID { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        /// <summary>
        /// TrendData holds one integer value per TrendDataPointType, since a dictionary key can
        /// appear only once. It has no initializer, so it is null until assigned.
        /// </summary>
        [DataMember]
        public Dictionary<TrendDataPointType, int> TrendData { get; set; }
    }

    [DataContract]
    public class UpdateRoleDto
    {
        /// <summary>
        /// An UpdateRoleDto built in code starts with Id 0, an empty Name and no filters, so none
        /// of these members is null.
        /// </summary>
        [DataMember]
        public int Id { get; set; } = 0;

        [DataMember]
        public string Name { get; set; } = string.Empty;

        [DataMember]
        public List<ScopeFilterDto> Filters { get; set; } = new List<ScopeFilterDto>();
    }

    [DataContract]
    public class UpdateUserDto
    {
        /// <summary>
        /// Empty is a single instance created once and shared. Its setters and Roles list are
        /// mutable, so a change made through Empty by any caller is seen by every later user of
        /// Empty.
        /// </summary>
        public static UpdateUserDto Empty { get; } = new UpdateUserDto();

        [DataMember]
        public string Sid { get; set; } = string.Empty;

        [DataMember]
        public string DisplayName { get; set; } = string.Empty;

        [DataMember]
        public bool IsGroup { get; set; }

        [DataMember]
        public List<UpdateRoleDto> Roles { get; set; } = new List<UpdateRoleDto>();
    }

    /// <summary>
    /// UserDto has no serialization attributes. Its Roles are RoleForUserDto, so each role brings
    /// its scope filters, whereas UpdateUserDto uses UpdateRoleDto with Filters.
    /// </summary>
    public class UserDto
    {
        /// <summary>
        /// The same shared-instance rule as UpdateUserDto.Empty applies here: mutating this object
        /// affects every caller that reads UserDto.Empty.
        /// </summary>
        public static UserDto Empty { get; } = new UserDto();

        public string Sid { get; set; } = string.Empty;

        public string DisplayName { get; set; } = string.Empty;

        public bool IsGroup { get; set; }

        public List<RoleForUserDto> Roles { get; set; } = new List<RoleForUserDto>();
    }

    [DataContract]
    public class UserRoleDto : IObvilixPluginResult
    {
        [DataMember]
        public int RoleId { get; set; }

        [DataMember]
        public int FilterId { get; set; }

        [DataMember]
        public string RoleName { get; set; } = string.Empty;

        [DataMember]
        public ScopeFilterType ScopeFilterType { get; set; }
    }


    /// <summary>
    /// This enum is obsolete, so using it raises a compiler warning. Its numbers are explicit, so
    /// each member keeps its value if the members are reordered, and stored numbers still map back
    /// to the same names.
    /// </summary>
    [Obsolete("Model moved to Product RightClickTools")]
    public enum ActionExecutionGroupType
    {
        /// <summary>
        /// Unknown is 0, the default of the enum, so an unset field of this type reads as Unknown.
        /// </summary>
        Unknown = 0,
        AdCleanup = 1,
        BitLocker = 2,
        Laps = 3,
        SoftwareUpdates = 4
    }

    /// <summary>
    /// ActionExecutionGroupTypeCore types both ActionExecutionGroupDtoCore.Type and TrendCore.Type.
    /// </summary>
    public enum ActionExecutionGroupTypeCore
    {
        /// <summary>
        /// Unknown is 0, so a new ActionExecutionGroupDtoCore or TrendCore reports Unknown until
        /// Type is set, for example to Agents (1).
        /// </summary>
        Unknown = 0,
        Agents = 1
    }
}
