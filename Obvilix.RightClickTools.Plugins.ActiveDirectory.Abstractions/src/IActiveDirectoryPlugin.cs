/*
 * Declares the contract for the Active Directory plugin, including its three settings and every
 * lookup, search and account action, without any implementation. Each member carries a provider or
 * action attribute naming it, setting its license tier and, on most members, the scopes it applies
 * to. Each parameter that takes outside input is tagged with an InputParameter name. Members that
 * return a Task of a sequence also take a callback typed to the same item type. Methods named Get
 * or Search only return data, while the Actions region also declares void methods that change
 * accounts and group membership.
 */
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions
{
	/// <summary>
	/// Besides the plugin name, these attributes declare three settings with types and defaults
	/// given as strings. Two are Booleans that default to True, and one is a TimeSpan whose default
	/// is the text "30:0:0:0".
	/// </summary>
	[Plugin("ActiveDirectory")]
	[Setting(Name = "MaximumLapsExpirationTime", Type = SettingType.TimeSpan, DefaultValue = "30:0:0:0")]
	[Setting(Name = "BitLockerSearchAd", Type = SettingType.Boolean, DefaultValue = "True")]
	[Setting(Name = "LapsSearchAd", Type = SettingType.Boolean, DefaultValue = "True")]
	public interface IActiveDirectoryPlugin : IObvilixServerPluginInterface
	{
		#region AD User
		/// <summary>
		/// Lookups here take domain first and the account name second, while the void account
		/// actions below take the account name first. Positional callers must match each method's
		/// own order.
		/// </summary>
		[UserProvider(LicenseType.Community, Name = "GetADUser", ValidScopes = ScopeClass.User)]
		ADUser GetADUser([InputParameter("Domain")] string domain, [InputParameter("SamAccountName")] string SamAccountName);

		/// <summary>
		/// The optional ADPath parameter defaults to an empty string, so callers may omit it
		/// entirely.
		/// </summary>
		[UserProvider(LicenseType.Community, Name = "GetADUsers", ValidScopes = ScopeClass.Collection)]
		Task<IEnumerable<ADUser>> GetADUsers([InputParameter("Domain")] string domain, IGenericCallback<ADUser> callback, [InputParameter("ADPath")] string subOu = "");
		#endregion

		#region AD Computer
		/// <summary>
		/// This single-computer lookup is one of several members gated to the Enterprise tier
		/// rather than Community.
		/// </summary>
		[DeviceProvider(LicenseType.Enterprise, Name = "GetADComputer", ValidScopes = ScopeClass.Device)]
		ADComputer GetADComputer([InputParameter("Domain")] string domain, [InputParameter("ComputerName")] string ComputerName);

		/// <summary>
		/// This is the asynchronous counterpart of GetADComputer. It returns a Task of one
		/// ADComputer and takes no callback.
		/// </summary>
		[DeviceProvider(LicenseType.Enterprise, Name = "GetADComputerWithLAPSData", ValidScopes = ScopeClass.Device)]
		Task<ADComputer> GetADComputerWithLAPSData([InputParameter("Domain")] string domain, [InputParameter("ComputerName")] string ComputerName);
		#endregion

		#region AD Groups
		/// <summary>
		/// GetADGroup is declared as an Action with group scope, although it only returns data.
		/// </summary>
		[Action(LicenseType.Community, Name = "GetADGroup", ValidScopes = ScopeClass.Group)]
		ADGroup GetADGroup([InputParameter("Domain")] string domain, [InputParameter("SamAccountName")] string SamAccountName);
		#endregion

		#region Generic
		/// <summary>
		/// Here recurse defaults to true, unlike the membership queries further down, where it
		/// defaults to false.
		/// </summary>
		[Action(LicenseType.Community, Name = "GetADOUs", ValidScopes = ScopeClass.Collection)]
		Task<IEnumerable<ADContainer>> GetADOUs([InputParameter("Domain")] string domain, IGenericCallback<ADContainer> callback, [InputParameter("ADPath")] string subOu = "", [InputParameter("Recurse")] bool recurse = true);

		/// <summary>
		/// The three Search methods declare no ValidScopes, unlike most members in this interface.
		/// </summary>
		[Action(LicenseType.Community, Name = "SearchADGroups")]
		Task<IEnumerable<ADGroup>> SearchADGroups([InputParameter("Domain")] string domain, IGenericCallback<ADGroup> callback, [InputParameter("SearchString")] string searchString);

		[DeviceProvider(LicenseType.Community, Name = "SearchADComputers")]
		Task<IEnumerable<ADComputer>> SearchADComputers([InputParameter("Domain")] string domain, IGenericCallback<ADComputer> callback, [InputParameter("SearchString")] string searchString);

		[UserProvider(LicenseType.Community, Name = "SearchADUsers")]
		Task<IEnumerable<ADUser>> SearchADUsers([InputParameter("Domain")] string domain, IGenericCallback<ADUser> callback, [InputParameter("SearchString")] string searchString);
		#endregion

		#region Actions
		/// <summary>
		/// The account actions pair SamAccountName with domain and return nothing, except
		/// IsAccountEnabled. DeleteAccount accepts device, user and group scopes, while Enable and
		/// Disable leave out groups.
		/// </summary>
		[Action(LicenseType.Community, Name = "DeleteAccount", ValidScopes = ScopeClass.Device | ScopeClass.User | ScopeClass.Group)]
		void DeleteAccount([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain);

		[Action(LicenseType.Community, Name = "EnableAccount", ValidScopes = ScopeClass.Device | ScopeClass.User)]
		void EnableAccount([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain);

		[Action(LicenseType.Community, Name = "DisableAccount", ValidScopes = ScopeClass.Device | ScopeClass.User)]
		void DisableAccount([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain);

		/// <summary>
		/// The result is a nullable bool, so callers must handle a third value besides true and
		/// false.
		/// </summary>
		[Action(LicenseType.Community, Name = "IsAccountEnabled", ValidScopes = ScopeClass.Device | ScopeClass.User)]
		bool? IsAccountEnabled([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain);

		/// <summary>
		/// This method works on a whole list of computer names and one expiration DateTime, and it
		/// returns ObvilixResult values. Its parameter attributes are split across lines, but they
		/// bind exactly as on the single-line members.
		/// </summary>
		[Action(LicenseType.Enterprise, Name = "SetLapsPasswordExpiration", ValidScopes = ScopeClass.Device)]
		Task<IEnumerable<ObvilixResult>> SetLapsPasswordExpiration(
			[InputParameter("Domain")] string domain,
			[InputParameter("ComputerNames")] IEnumerable<string> ComputerNames,
			[InputParameter("LAPSPasswordExpiration")]
			DateTime lapsPasswordExpiration,
			IGenericCallback<ObvilixResult> callback);

		/// <summary>
		/// The password is marked Sensitive. The three trailing flags all default to false, so a
		/// call that passes only the password changes no extra account state.
		/// </summary>
		[Action(LicenseType.Community, Name = "ResetPassword", ValidScopes = ScopeClass.User)]
		void ResetPassword([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain, [InputParameter("Password"), Sensitive] string password, [InputParameter("MustChange")] bool mustChange = false, [InputParameter("Unlock")] bool unlock = false, [InputParameter("DisablePasswordNeverExpires")] bool disablePasswordNeverExpires = false);

		[Action(LicenseType.Community, Name = "UnlockAccount", ValidScopes = ScopeClass.User)]
		void UnlockAccount([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain);

		/// <summary>
		/// The ou argument is bound under the input name ADPath, the same name the listing methods
		/// use for their container path.
		/// </summary>
		[Action(LicenseType.Community, Name = "MoveAccountToContainer", ValidScopes = ScopeClass.Device | ScopeClass.User | ScopeClass.Group)]
		void MoveAccountToContainer([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain, [InputParameter("ADPath")] string ou);

		[Action(LicenseType.Community, Name = "AddAccountToGroup", ValidScopes = ScopeClass.Device | ScopeClass.User | ScopeClass.Group)]
		void AddAccountToGroup([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain, [InputParameter("Group")] string group);

		/// <summary>
		/// The C# parameter is named ComputerName, but its input binding name is SamAccountName.
		/// Anything matching by input name must therefore supply SamAccountName.
		/// </summary>
		[Action(LicenseType.Enterprise, Name = "SplitComputerName", ValidScopes = ScopeClass.Device | ScopeClass.User | ScopeClass.Group)]
		DeviceName SplitComputerName([InputParameter("SamAccountName")] string ComputerName);

		[Action(LicenseType.Community, Name = "RemoveAccountFromGroup", ValidScopes = ScopeClass.Device | ScopeClass.User | ScopeClass.Group)]
		void RemoveAccountFromGroup([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain, [InputParameter("Group")] string group);

		/// <summary>
		/// With recurse left at its default of false, only the account's direct membership is
		/// requested. This method returns its sequence synchronously, unlike GetGroupMembers.
		/// </summary>
		[Action(LicenseType.Community, Name = "GetAccountGroupMembership", ValidScopes = ScopeClass.Device | ScopeClass.User | ScopeClass.Group)]
		IEnumerable<ADGroupHierarchy> GetAccountGroupMembership([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain, [InputParameter("Recurse")] bool recurse = false);

		/// <summary>
		/// This method returns a Task of principals but, unlike the other sequence-returning async
		/// methods, takes no callback.
		/// </summary>
		[Action(LicenseType.Community, Name = "GetGroupMembers", ValidScopes = ScopeClass.Group)]
		Task<IEnumerable<ADPrincipal>> GetGroupMembers([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain, [InputParameter("Recurse")] bool recurse = false);

		[Action(LicenseType.Community, Name = "GetPrimaryGroupForAccount", ValidScopes = ScopeClass.Device | ScopeClass.User | ScopeClass.Group)]
		ADGroup GetPrimaryGroupForAccount([InputParameter("SamAccountName")] string SamAccountName, [InputParameter("Domain")] string domain);

		/// <summary>
		/// The domain and SamAccountName order here is reversed compared with the account actions
		/// above.
		/// </summary>
		[Action(LicenseType.Enterprise, Name = "GetBitLockerRecoveryData", ValidScopes = ScopeClass.Device)]
		Task<IEnumerable<ADBitLockerRecoveryData>> GetBitLockerRecoveryData([InputParameter("Domain")] string domain, [InputParameter("SamAccountName")] string SamAccountName, IGenericCallback<ADBitLockerRecoveryData> callback);

		/// <summary>
		/// The container parameter is named ou in C# but is bound as ADPath. Its default is an
		/// empty string.
		/// </summary>
		[DeviceProvider(LicenseType.Enterprise, Name = "GetADComputersBitLockerStatus", ValidScopes = ScopeClass.Collection)]
		Task<IEnumerable<ADComputer>> GetADComputersBitLockerStatus([InputParameter("Domain")] string domain, IGenericCallback<ADComputer> callback, [InputParameter("ADPath")] string ou = "");
		#endregion

		#region GetAdComputers
		/// <summary>
		/// This is the only member licensed as LicenseType.All. The includeLAPS flag defaults to
		/// false, so computers are listed without LAPS data unless a caller asks for it.
		/// </summary>
		[DeviceProvider(LicenseType.All, Name = "GetADComputers", ValidScopes = ScopeClass.Collection)]
		Task<IEnumerable<ADComputer>> GetADComputers([InputParameter("Domain")] string domain, IGenericCallback<ADComputer> callback, [InputParameter("ADPath")] string subOu = "", [InputParameter("IncludeLAPS")] bool includeLAPS = false);

		/// <summary>
		/// Both ObjectGuid lookups take a Guid rather than a name, and each returns a single object
		/// asynchronously.
		/// </summary>
		[Action(LicenseType.Community, Name = "GetAdContainerByObjectGuid", ValidScopes = ScopeClass.Collection)]
		Task<ADContainer> GetAdContainerByObjectGuid([InputParameter("Domain")] string domain, [InputParameter("ObjectGuid")] Guid objectGuid);

		[Action(LicenseType.Community, Name = "GetAdGroupByObjectGuid", ValidScopes = ScopeClass.Collection)]
		Task<ADGroup> GetAdGroupByObjectGuid([InputParameter("Domain")] string domain, [InputParameter("ObjectGuid")] Guid objectGuid);
		#endregion

		#region GetAdGroups
		/// <summary>
		/// This group listing follows the same shape as GetADUsers: domain, a typed callback, and
		/// an optional ADPath that defaults to an empty string.
		/// </summary>
		[Action(LicenseType.Community, Name = "GetADGroups", ValidScopes = ScopeClass.Collection)]
		Task<IEnumerable<ADGroup>> GetADGroups([InputParameter("Domain")] string domain, IGenericCallback<ADGroup> callback, [InputParameter("ADPath")] string subOu = "");
		#endregion

		#region GetAdComputerLapsHistory
		/// <summary>
		/// Unlike the other async members, this returns a concrete List rather than an IEnumerable.
		/// It takes no callback.
		/// </summary>
		[DeviceProvider(LicenseType.Enterprise, Name = "GetADComputerLapsHistory", ValidScopes = ScopeClass.Device)]
		Task<List<LapsCredential>> GetADComputerLapsHistory([InputParameter("Domain")] string domain, [InputParameter("ComputerName")] string ComputerName);
		#endregion
	}
}
