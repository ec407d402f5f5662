namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Input names of the MEMCM service connection that every ConfigMgr server action takes; the same names as the
    /// Administration plug-in's Create/UpdateMemcmServiceConnection inputs.
    /// </summary>
    public static class ConnectionInputParameters
    {
        public const string SmsProvider = nameof(SmsProvider);

        public const string SiteCode = nameof(SiteCode);

        public const string SqlServer = nameof(SqlServer);

        public const string SQLDatabase = nameof(SQLDatabase);

        public const string ProxyCertificate = nameof(ProxyCertificate);
    }

    /// <summary>
    /// Input names shared by actions that hand a set of named values on.
    /// </summary>
    public static class CommonInputParameters
    {
        public const string InputParameters = nameof(InputParameters);
    }
}
