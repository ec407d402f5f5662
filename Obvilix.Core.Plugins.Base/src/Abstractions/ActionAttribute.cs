using Obvilix.Core.Licensing.DataStructures;
using System;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// General actions that don't have important scope. Individual devices
    /// and users mights still be able to be selected, but they will not be
    /// checked for permissions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class ActionAttribute : Attribute
    {
        #region Constructors

        public ActionAttribute(LicenseType licenseType = default)
        {
            this.ValidScopes = ScopeClass.Other;
            this.LicenseType = licenseType;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Avoid utilizing the fast channel
        /// </summary>
        public bool DoNotRunOnFastChannel { get; set; } = true;

        /// <summary>
        /// Determines whether the action may be executed directly
        /// </summary>
        public bool AllowDirectExecution { get; set; } = true;

        /// <summary>
        /// Determines whether the action is destructive
        /// </summary>
        public bool IsDestructive { get; set; } = true;

        /// <summary>
        /// Allows overriding the display name (not Action DisplayName in ConfigMgr)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Hides action from the Builder Action pop up
        /// </summary>
        public bool HideFromBuilderAction { get; set; }

        /// <summary>
        /// Permission requied to run action.  This is a string of the SQL permission
        /// </summary>
        public string RequiredPermission { get; set; }

        /// <summary>
        /// Option to skip the permission check for the action.  This can be used to customize permissions.
        /// </summary>
        public bool SkipPermissionsCheck { get; set; }

        /// <summary>
        /// Minimum ConfigMgr version required to run action
        /// </summary>
        public string MinimumConfigMgrVersion { get; set; }

        /// <summary>
        /// Determines the HTTP verb for a request coming in a hub channel for this action to run in.
        /// This is used to determine if the action should be allowed in REST API mode.
        /// </summary>
        /// <seealso cref="HttpVerb"/>
        public HttpVerb HttpVerb { get; set; }

        /// <summary>
        /// Used to determine if the action should be audited
        /// </summary>
        /// <seealso cref="AuditLevel"/>
        public AuditLevel AuditLevel { get; set; }

        /// <summary>
        /// The valid scopes for Actions.
        /// </summary>
        /// <seealso cref="ScopeClass"/>
        public ScopeClass ValidScopes { get; set; }

        /// <summary>
        ///  If true, this function will automatically be executed to test a service connection.
        /// </summary>
        /// <seealso cref="ServiceConnection.IsValid"/>
        public bool ServiceConnectionTest { get; set; }

        /// <summary>
        /// Gets or sets the type of license required for this tool.
        /// </summary>
        public LicenseType LicenseType { get; set; }

        /// <summary>
        /// Determines whether the action is to be exposed as an MCP tool.
        /// Honored only in AgentGateway mode; ignored for normal connector.
        /// </summary>
        public bool McpEnabled { get; set; }

        /// <summary>
        /// The optional description to provide the user when R&amp;S implementers or users are trying
        /// to add a method / tool to a channel / action list.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// True if the functionality is idempotent (safe to execute again with same parameters after a timeout). For R&amp;S
        /// Channels and Actions that are allowed to run inside an MCP Channel, the underlying Obvilix Runtime logic can
        /// infer whether or not the functionality is idempotent and will attempt to automatically re-attempt calling the
        /// functionality if attempts timeout. This ensures reliabilty of execution but may mean it may occasionally take
        /// a larger amount of time before it trys to run again.
        /// </summary>
        public bool IsIdempotent { get; set; }

        /// <summary>
        /// Determines whether this tool is read-only or write-only, which is useful information for
        /// AI agents and MCP clients to understand whether the tool is used only for retrieving information or is also
        /// capable of making changes. If both values are set to false, this implies a read-write tool.
        /// </summary>
        public bool IsReadonly { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Actions that operate against an individual devices
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class DeviceActionAttribute : ActionAttribute
    {
        #region Constructors

        public DeviceActionAttribute(LicenseType licenseType = default) : base(licenseType)
        {
            this.ValidScopes = ScopeClass.Device;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Computers will not be checked if they are Active or Online 
        /// </summary>
        public bool SkipComputerPrerequisites { get; set; }

        /// <summary>
        /// Agents don't facilitate the needs of this action
        /// </summary>
        public bool DoNotRunOnAgent { get; set; }

        /// <summary>
        /// Avoid utilizing the fast channel considered high concurrency and safe to run
        /// </summary>
        public bool DoNotRunOnFastChannel { get; set; }

        /// <summary>
        /// Minimum operating system version in the format of 1.2.3.4 or n/a
        /// </summary>
        public string MinimumOperatingSystemVersion { get; set; }

        /// <summary>
        /// Minimum configuration manager client version in the format of 1.2.3.4 or n/a
        /// </summary>
        public string MinimumConfigMgrClientVersion { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Actions that have scope over user accounts
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class UserActionAttribute : ActionAttribute
    {
        #region Constructors

        public UserActionAttribute(LicenseType licenseType) : base(licenseType)
        {
            this.ValidScopes = ScopeClass.User;
        }

        #endregion Constructors
    }

    /// <summary>
    /// Actions that are executed when Obvilix Management Server receives a web request for an action (action/xqueryHere)
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class ServerActionAttribute : ActionAttribute
    {
        public ServerActionAttribute(LicenseType RequiredLicenseType) : base(RequiredLicenseType) { }
    }

    /// <summary>
    /// Used to indicate that the action provides devices for an action list
    /// </summary>
    /// <seealso cref="ActionAttribute"/>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class DeviceProviderAttribute : ActionAttribute
    {
        public DeviceProviderAttribute(LicenseType licenseType = default) : base(licenseType) { }
    }

    /// <summary>
    /// Used to indicate the action provides users for an action list
    /// </summary>
    /// <seealso cref="ActionAttribute"/>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class UserProviderAttribute : ActionAttribute
    {
        public UserProviderAttribute(LicenseType licenseType = default) : base(licenseType) { }
    }
}
