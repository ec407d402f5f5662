/*
 * Lists the action names that choose what the back end does, as string constants rather than an
 * enum. All but one are built with nameof, so each value equals its identifier; for example,
 * Actions.GetADUser holds "GetADUser". Renaming an identifier therefore changes the value sent,
 * and both sides must change together to keep matching.
 */
namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {
    public static class Actions {

        public const string GetADUser = nameof(GetADUser);

        public const string GetADComputer = nameof(GetADComputer);

        /// <summary>
        /// Kept apart from GetADComputer, so the action name alone decides whether LAPS data is
        /// requested; Parameters also defines a separate IncludeLAPS name.
        /// </summary>
        public const string GetADComputerWithLAPSData = nameof(GetADComputerWithLAPSData);

        public const string GetADGroup = nameof(GetADGroup);

        public const string GetADOUs = nameof(GetADOUs);

        public const string SearchADGroups = nameof(SearchADGroups);

        public const string SearchADComputers = nameof(SearchADComputers);

        public const string SearchADUsers = nameof(SearchADUsers);

        public const string DeleteAccount = nameof(DeleteAccount);

        public const string EnableAccount = nameof(EnableAccount);

        public const string DisableAccount = nameof(DisableAccount);

        public const string IsAccountEnabled = nameof(IsAccountEnabled);

        public const string ResetPassword = nameof(ResetPassword);

        public const string UnlockAccount = nameof(UnlockAccount);

        public const string MoveAccountToContainer = nameof(MoveAccountToContainer);

        public const string AddAccountToGroup = nameof(AddAccountToGroup);

        public const string RemoveAccountFromGroup = nameof(RemoveAccountFromGroup);

        public const string GetAccountGroupMembership = nameof(GetAccountGroupMembership);

        public const string GetGroupMembers = nameof(GetGroupMembers);

        public const string GetPrimaryGroupForAccount = nameof(GetPrimaryGroupForAccount);

        public const string GetBitLockerRecoveryData = nameof(GetBitLockerRecoveryData);

        public const string GetADComputersBitLockerStatus = nameof(GetADComputersBitLockerStatus);

        /// <summary>
        /// This one is a literal, not nameof; today its value is the same text, but renaming the
        /// constant would leave the string unchanged, unlike every other entry here.
        /// </summary>
        public const string SetLapsPasswordExpiration = "SetLapsPasswordExpiration";

        public const string GetADComputers = nameof(GetADComputers);

        /// <summary>
        /// Groups and containers can each be looked up either by distinguished name or by object
        /// Guid, which gives two actions per type.
        /// </summary>
        public const string GetAdGroupByDistinguishedName = nameof(GetAdGroupByDistinguishedName);
        
        public const string GetAdGroupByObjectGuid = nameof(GetAdGroupByObjectGuid);

        public const string GetAdContainerByDistinguishedName = nameof(GetAdContainerByDistinguishedName);

        public const string GetAdContainerByObjectGuid = nameof(GetAdContainerByObjectGuid);

        public const string GetADGroups = nameof(GetADGroups);

        public const string GetADUsers = nameof(GetADUsers);

        public const string GetADUsersInGroup = nameof(GetADUsersInGroup);

        public const string GetADComputersInGroup = nameof(GetADComputersInGroup);

        public const string GetADGroupsInGroup = nameof(GetADGroupsInGroup);

        public const string SplitComputerName = nameof(SplitComputerName);

        public const string GetADComputerLapsHistory = nameof(GetADComputerLapsHistory);
    }
}
