/*
 * Defines the string identifiers for actions, grouped by the resource they touch. Each value
 * equals its own constant name through nameof. Because they are const, the values can be passed
 * anywhere a compile-time constant is required, such as attribute arguments.
 */
namespace Obvilix.PrivilegeManager.Plugins.Abstractions
{
	public static class Actions
	{
		/// <summary>
		/// nameof yields the identifier's text, so GetPmAgent holds "GetPmAgent". Renaming a
		/// constant therefore changes the string it carries, and any stored or transmitted copy of
		/// the old text stops matching.
		/// </summary>
		public const string GetPmAgent = nameof(GetPmAgent);

		public const string ReadActivationCodes = nameof(ReadActivationCodes);
		public const string CreateActivationCode = nameof(CreateActivationCode);
		/// <summary>
		/// The V3 suffix is part of the value, so "CreateActivationCodeV3" and
		/// "CreateActivationCode" are two separate identifiers that never compare equal.
		/// </summary>
		public const string CreateActivationCodeV3 = nameof(CreateActivationCodeV3);

		/// <summary>
		/// Agent-prefixed names such as ReadAgentLocalUsers are distinct strings from their
		/// unprefixed counterparts, such as ReadLocalUsers below.
		/// </summary>
		public const string ReadAgents = nameof(ReadAgents);
		public const string SearchAgents = nameof(SearchAgents);
		public const string ReadAgentClientSettings = nameof(ReadAgentClientSettings);
		public const string ReadAgentGroupRules = nameof(ReadAgentGroupRules);
		public const string ReadAgentUserRules = nameof(ReadAgentUserRules);
		public const string ReadAgentLocalGroups = nameof(ReadAgentLocalGroups);
		public const string ReadAgentLocalUsers = nameof(ReadAgentLocalUsers);
		public const string ReadAgentActivationCodes = nameof(ReadAgentActivationCodes);
		public const string ReadAgentRetrievedPasswords = nameof(ReadAgentRetrievedPasswords);
		public const string ReadAgentTemporaryAccounts = nameof(ReadAgentTemporaryAccounts);
		public const string ReadAgentRandomPasswordAccounts = nameof(ReadAgentRandomPasswordAccounts);

		/// <summary>
		/// Const values are copied into referencing assemblies at compile time, so an edit here
		/// takes effect elsewhere only after those assemblies are rebuilt.
		/// </summary>
		public const string ReadConfiguration = nameof(ReadConfiguration);
		public const string UpdateConfiguration = nameof(UpdateConfiguration);
		public const string RunSetupWizard = nameof(RunSetupWizard);

		public const string ReadGroupRules = nameof(ReadGroupRules);
		public const string ReadGroupRule = nameof(ReadGroupRule);
		public const string UpdateGroupRule = nameof(UpdateGroupRule);
		public const string CreateGroupRule = nameof(CreateGroupRule);
		public const string DeleteGroupRule = nameof(DeleteGroupRule);

		public const string ReadLocalGroups = nameof(ReadLocalGroups);
		public const string ReadLocalGroup = nameof(ReadLocalGroup);
		public const string CreateLocalGroup = nameof(CreateLocalGroup);

		public const string ReadLocalUsers = nameof(ReadLocalUsers);
		public const string CreateLocalUser = nameof(CreateLocalUser);

		public const string ReadRetrievedPasswords = nameof(ReadRetrievedPasswords);
		public const string ReadRetrievedPassword = nameof(ReadRetrievedPassword);
		public const string UpdateRetrievedPassword = nameof(UpdateRetrievedPassword);

		public const string ReadSelfServiceRule = nameof(ReadSelfServiceRule);
		public const string ReadSelfServiceRules = nameof(ReadSelfServiceRules);
		public const string CreateSelfServiceRule = nameof(CreateSelfServiceRule);
		public const string UpdateSelfServiceRule = nameof(UpdateSelfServiceRule);
		public const string DeleteSelfServiceRule = nameof(DeleteSelfServiceRule);

		public const string ReadTargets = nameof(ReadTargets);
		public const string ReadTarget = nameof(ReadTarget);
		public const string CreateTarget = nameof(CreateTarget);
		public const string DeleteTarget = nameof(DeleteTarget);
		public const string UpdateTarget = nameof(UpdateTarget);

		public const string ReadTargetGroups = nameof(ReadTargetGroups);
		public const string ReadTargetGroup = nameof(ReadTargetGroup);
		public const string CreateTargetGroup = nameof(CreateTargetGroup);
		public const string DeleteTargetGroup = nameof(DeleteTargetGroup);
		public const string UpdateTargetGroup = nameof(UpdateTargetGroup);
		public const string ReadTargetGroupTargets = nameof(ReadTargetGroupTargets);

		/// <summary>
		/// A singular read and its plural differ only by a trailing s, as in ReadUserRule and
		/// ReadUserRules, so dropping or adding that letter selects a different action.
		/// </summary>
		public const string ReadUserRules = nameof(ReadUserRules);
		public const string ReadUserRule = nameof(ReadUserRule);
		public const string CreateUserRule = nameof(CreateUserRule);
		public const string DeleteUserRule = nameof(DeleteUserRule);
		public const string UpdateUserRule = nameof(UpdateUserRule);
	}
}
