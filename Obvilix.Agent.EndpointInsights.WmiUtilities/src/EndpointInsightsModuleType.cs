namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    /// <summary>
    /// The computer inventory modules. Each module has one value; the first name is the WMI class
    /// the provider publishes it as, and the other names of the same value are the names the
    /// collectors and the provider classes use for it. Every name is also a value name under the
    /// Modules registry key (the agent writes all of them). A value with several names gives any
    /// one of them from ToString, so code that needs the class name must not take it from
    /// ToString.
    /// </summary>
    public enum EndpointInsightsModuleType
    {
        EI_NIC = 0,
        EI_Proxy = 1,
        EI_CM12Package = 2,
        EI_CM12Application = 3,
        EI_LocalUser = 4,
        EI_LocalGroup = 5,
        EI_SQL = 6,
        EI_Database = 7,
        EI_Share = 8,
        EI_SharePerm = 9,
        EI_Volume = 10,
        EI_Docking = 11,
        EI_ODBC = 12,
        EI_ODBCDrivers = 13,
        EI_TLS = 14,
        EI_PowerShell = 15,
        EI_DotNet = 16,
        EI_WIRE_SN = 17,
        EI_WIRE_SKU = 18,

        NIC = EI_NIC,
        Proxy = EI_Proxy,
        CM12Package = EI_CM12Package,
        CM12Application = EI_CM12Application,
        LocalUser = EI_LocalUser,
        LocalGroup = EI_LocalGroup,
        SQL = EI_SQL,
        Database = EI_Database,
        Share = EI_Share,
        SharePerms = EI_SharePerm,
        SharePermissions = EI_SharePerm,
        Volume = EI_Volume,
        DiskVolume = EI_Volume,
        Docking = EI_Docking,
        ODBC = EI_ODBC,
        EI_MODULE_ODBC = EI_ODBC,
        ODBCDrivers = EI_ODBCDrivers,
        EI_MODULE_ODBCDrivers = EI_ODBCDrivers,
        TLS = EI_TLS,
        EI_MODULE_TLS = EI_TLS,
        PowerShell = EI_PowerShell,
        EI_MODULE_Powershell = EI_PowerShell,
        Net = EI_DotNet,
        EI_MODULE_DotNetVersions = EI_DotNet,
        WIRESN = EI_WIRE_SN,
        EI_MODULE_ServiceTag = EI_WIRE_SN,
        WIRESKU = EI_WIRE_SKU,
        SystemSKU = EI_WIRE_SKU,
    }
}
