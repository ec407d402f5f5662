/*
 * Holds the input and setting names used in InputParameter and Setting attributes. nameof makes
 * each value equal to its identifier, so DeviceId holds "DeviceId".
 */
namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    public static class Parameters
    {
        public const string MicrosoftGraphAccessToken = nameof(MicrosoftGraphAccessToken);
        public const string DeviceId = nameof(DeviceId);
        public const string KeyId = nameof(KeyId);

        /// <summary>
        /// These two names identify Boolean settings declared on IMicrosoftGraphBitlocker and
        /// IEntraPlugin, not action inputs.
        /// </summary>
        public const string BitLockerSearchEntraID = nameof(BitLockerSearchEntraID);
        public const string LapsSearchEntraId = nameof(LapsSearchEntraId);

        public const string SearchTerm = nameof(SearchTerm);

        public const string ClientId = nameof(ClientId);
        public const string TenantId = nameof(TenantId);
        public const string EntraGroupID = nameof(EntraGroupID);
        public const string SearchString = nameof(SearchString);
        public const string SerialNumber = nameof(SerialNumber);
        public const string GroupTag = nameof(GroupTag);
        public const string HardwareHash = nameof(HardwareHash);
    }
}
