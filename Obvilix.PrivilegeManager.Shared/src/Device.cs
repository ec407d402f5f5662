/*
 * Classifies how a device is joined from which of its two identifiers are present, returning
 * Hybrid, ActiveDirectory, EntraID or Unknown.
 */
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Shared
{
    public class Device
    {
        public static DeviceJoinType JoinType(string ADComputerSID, string entraIDDeviceId)
        {
            // Null, empty and whitespace-only values count as absent; the both-present check must
            // come first or hybrid devices would match a single-identifier branch.
            if (!string.IsNullOrWhiteSpace(ADComputerSID) && !string.IsNullOrWhiteSpace(entraIDDeviceId))
                return DeviceJoinType.Hybrid;

            else if (!string.IsNullOrWhiteSpace(ADComputerSID))
                return DeviceJoinType.ActiveDirectory;

            else if (!string.IsNullOrWhiteSpace(entraIDDeviceId))
                return DeviceJoinType.EntraID;

            return DeviceJoinType.Unknown;
        }
    }
}
