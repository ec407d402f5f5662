namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// Temporary account details.
    /// </summary>
    public class TemporaryAccount
    {
        public TemporaryAccount()
        { }

        /// <summary>
        /// Account's login name.
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// The account's device id on which this account is targeted / an identifier for uniqueness
        /// </summary>
        public string DeviceId { get; set; }

        public int MaximumExpiryTime { get; set; }
        public string DisplayValue { get; set; }
        public string Value { get; set; }

        public string ComputerDomain { get; set; }
        public string ComputerName { get; set; }
    }
}
