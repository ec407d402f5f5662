namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// Agent behaviour set per target group. Intervals are in minutes, key validity in hours.
    /// </summary>
    public class ClientSettings
    {
        public ClientSettings() { }

        public static ClientSettings Defaults => new ClientSettings { UpdateSettingsInterval = 60 };

        public int UpdateSettingsInterval { get; set; }
        public int SendReportInterval { get; set; }
        public int PasswordLength { get; set; }
        public string RandomChars { get; set; }
        public bool ManageHybridDeviceFromAAD { get; set; }
        public int MaximumKeyValidity { get; set; }
        public bool DelayDomainAccountCleanup { get; set; }
    }
}
