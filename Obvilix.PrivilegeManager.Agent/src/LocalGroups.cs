/*
 * Reports on and reconciles the local machine's groups through directory entries reached from the
 * local computer entry kept by the base class. GetLocalGroupReport walks the local computer's
 * children, keeps entries whose schema class is Group and records each with its members'
 * lowercased names and SIDs. UpdateGroups takes configured groups, resolves names from SIDs where
 * given, finds or creates each group, and hands a snapshot of its members to CheckGroupMembers.
 * That method adds configured members that are absent and removes present members no rule covers,
 * unless the local cache still protects them. Every directory entry enumerated here is disposed
 * after use.
 */
using Obvilix.Odyssey.Common;
using Microsoft.Extensions.Logging;

using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;
using Obvilix.PrivilegeManager.Shared.Functions;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.PrivilegeManager.Agent
{
    public class LocalGroups : LocalUsersAndGroups, ILocalGroups
    {
        readonly IActiveDirectoryService _activeDirectoryService;

        /// <summary>
        /// Supplies the local cache read in CheckGroupMembers.
        /// </summary>
        readonly ISettings _settings;

        public LocalGroups(IEnvironment environment, ILogger<LocalGroups> logger, IActiveDirectoryService activeDirectoryService, IDirectoryEntryProvider directoryEntryProvider, IDateTimeProvider dateTime, ILogging logging, ISettings settings)
            : base(environment, logger, directoryEntryProvider, dateTime, logging)
        {
            _activeDirectoryService = activeDirectoryService;
            _settings = settings;
        }

        public List<ReportGroup> GetLocalGroupReport()
        {
            List<ReportGroup> localGroups = new List<ReportGroup>();
            foreach (IDirectoryEntry localGroup in _local.Children)
            {
                try
                {
                    // The continue still runs the finally below, so skipped non-group entries are
                    // disposed too.
                    if (!localGroup.SchemaClassName.EqualsIgnoreCase("Group"))
                    {
                        continue;
                    }

                    // The converted path is a lowercased "domain\name"; keeping only the text
                    // after the last backslash leaves the bare group name, e.g. a path ending
                    // "/PC1/Admins" gives "pc1\admins" and then "admins".
                    string groupName = ConvertDirectoryEntryPathToUsername(localGroup.Path);
                    groupName = groupName.Split("\\").Last();
                    _logger.LogInformation($"{Logging.ExecutingContext}, 14000, Reading group {groupName} to report");

                    ReportGroup localGroupReport = new ReportGroup
                    {
                        Name = groupName,
                        SID = TryGetSid(localGroup)
                    };

                    List<ReportGroupMember> members = new List<ReportGroupMember>();
                    foreach (IDirectoryEntry member in localGroup.Members)
                    {
                        try
                        {
                            // Member names keep their lowercased "domain\name" form; a member
                            // whose SID cannot be read gets an empty SID.
                            members.Add(new ReportGroupMember
                            {
                                Name = ConvertDirectoryEntryPathToUsername(member.Path),
                                SID = TryGetSid(member)
                            });
                        }
                        finally
                        {
                            member.Dispose();
                        }
                    }

                    // A group with no members leaves Members unassigned instead of holding an
                    // empty list.
                    if (members.Any())
                    {
                        localGroupReport.Members = members;
                    }

                    localGroups.Add(localGroupReport);
                }
                finally
                {
                    localGroup.Dispose();
                }
            }
            return localGroups;
        }

        public void UpdateGroups(AgentSettings agentSettings)
        {
            _logger.LogInformation($"{Logging.ExecutingContext} 0, Updating Groups");

            // An empty group list logs a warning and changes nothing.
            if (!agentSettings.Groups.Any())
            {
                _logger.LogWarning($"{Logging.ExecutingContext} No Groups to update, 0");
                return;
            }

            foreach (LocalGroup settingsGroup in agentSettings.Groups)
            {
                string groupName = settingsGroup.Name;

                try
                {
                    // A SID starting with "S-1" takes precedence over the configured name; if
                    // translation fails, the empty name makes FindOrCreateLocalGroup return null
                    // and the group is skipped.
                    if (settingsGroup.SID?.Value != null && settingsGroup.SID.Value.StartsWith("S-1"))
                    {
                        groupName = GetNameFromSID(settingsGroup.SID.Value);
                    }

                    // using accepts a null entry, and the continue inside it still disposes a
                    // found one.
                    using (IDirectoryEntry localGroup = FindOrCreateLocalGroup(groupName, settingsGroup))
                    {
                        if (localGroup == null)
                        {
                            continue;
                        }

                        // Materializing the members lets CheckGroupMembers enumerate them twice
                        // and lets every entry be disposed afterward even if the check throws.
                        IDirectoryEntry[] members = localGroup.Members.ToArray();

                        try
                        {
                            CheckGroupMembers(groupName, settingsGroup, members);
                        }
                        finally
                        {
                            foreach (IDirectoryEntry member in members)
                            {
                                member.Dispose();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are caught per group, so one failing group does not stop the rest.
                    _logger.LogError(ex, $"UpdateGroups(): Error updating local group {groupName}: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Returns the existing group, a newly created one, or null; a blank name throws into the
        /// outer catch and yields null.
        /// </summary>
        IDirectoryEntry FindOrCreateLocalGroup(string groupName, LocalGroup settingsGroup)
        {
            IDirectoryEntry localGroup = null;
            try
            {
                if (string.IsNullOrWhiteSpace(groupName))
                {
                    throw new ArgumentNullException(nameof(groupName));
                }

                try
                {
                    // Only a not-found exception recognized by its message prefix falls through to
                    // creation; any other lookup failure reaches the outer catch and returns null
                    // without creating anything.
                    localGroup = _local.FindChild(groupName, "Group");
                }
                catch (Exception ex) when (ex.Message.StartsWith("The group name could not be found"))
                {
                    _logger.LogWarning(ex.Message);
                }

                if (localGroup == null)
                {
                    _logger.LogWarning($"{Logging.ExecutingContext}, 0, Couldn't find localgroup {groupName}.");
                    // CreateGroup itself returns null on failure, which the caller treats as a
                    // group to skip.
                    localGroup = CreateGroup(groupName, settingsGroup.Description);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{Logging.ExecutingContext}, Failed to find or create group '{groupName}'.");
            }

            return localGroup;
        }

        /// <summary>
        /// Works in two passes: first it adds missing configured members, then it removes unmatched
        /// existing ones. The members sequence is the snapshot taken before the additions, so
        /// members added in the first pass are not examined in the second.
        /// </summary>
        internal void CheckGroupMembers(string settingsGroupName, LocalGroup settingsGroup, IEnumerable<IDirectoryEntry> members)
        {
            _logger.LogInformation($"{Logging.ExecutingContext}, 0, Group {settingsGroupName} found. Checking group members");

            foreach (Member settingGroupMember in settingsGroup.Members)
            {
                if (MemberExistInGroup(settingGroupMember, members))
                {
                    _logger.LogInformation($"{Logging.ExecutingContext}, 14063, '{settingGroupMember.Name}' is already member. No actions.");
                    continue;
                }
                _logger.LogInformation($"{Logging.ExecutingContext}, 14063, Add user '{settingGroupMember.Name}' to group '{settingsGroupName}'");
                // The result is not checked; a member that cannot be found or added is only logged
                // inside AddMemberToGroup.
                AddMemberToGroup(settingGroupMember, settingsGroupName);
            }

            var managedUsers = _settings.LoadLocalCache().ManagedUsers;

            foreach (IDirectoryEntry member in members)
            {
                if (!MemberExistInRules(member, settingsGroup.Members))
                {
                    string localGroupMemberName = ConvertDirectoryEntryPathToUsername(member.Path);

                    if (string.IsNullOrEmpty(localGroupMemberName))
                    {
                        _logger.LogWarning("UpdateGroups(): Unable to get local group member name. Continuing.");
                        continue;
                    }

                    // A member not covered by the rules is kept while a cache entry of type
                    // Unknown or DelayDomainAccountCleanup has the same name and an expiry, in
                    // ticks, later than the current local time; once that entry expires, a later
                    // run removes the member.
                    if (managedUsers.Any(i => i.Type.IsAnyOf(AgentCacheUserType.Unknown, AgentCacheUserType.DelayDomainAccountCleanup)
                        && localGroupMemberName.EqualsIgnoreCase(i.Name)
                        && i.Expires > _dateTime.Now.Ticks))
                    {
                        _logger.LogInformation($"{Logging.ExecutingContext}, 14064, Local group member '{localGroupMemberName}' not found from '{settingsGroupName}' rules, but it's active on localcache.  No remove yet.");
                        continue;
                    }

                    _logger.LogInformation($"{Logging.ExecutingContext}, 14064, Local group member '{localGroupMemberName}' not found from '{settingsGroupName}' rules. Remove member.");
                    // Removal uses the lowercased "domain\name" taken from the entry's path.
                    RemoveMemberFromGroup(settingsGroupName, localGroupMemberName);
                }
            }
        }

        /// <summary>
        /// Resolves a configured member to the form compared against group members. The default is
        /// the lowercased name. A SID that parses as a GUID is converted with AadIdentifierToSid
        /// and used without lowercasing. A SID starting with "S-1", wildcard patterns included, is
        /// translated to an account name with only the part after the last backslash kept,
        /// lowercased and used only if translation returned something; otherwise the configured
        /// name stays.
        /// </summary>
        internal string GetSettingsMemberName(Member settingGroupMember)
        {
            string settingsMemberName = settingGroupMember.Name.ToLower();

            if (Guid.TryParse(settingGroupMember.SID?.Value, out _))
            {
                settingsMemberName = ActiveDirectoryUtils.AadIdentifierToSid(settingGroupMember.SID.Value);
            }
            else if (settingGroupMember.SID?.Value != null && settingGroupMember.SID.Value.StartsWith("S-1"))
            {
                string convertedName = GetNameFromSID(settingGroupMember.SID.Value).ToLower();

                if (convertedName != "")
                {
                    _logger.LogInformation($"{Logging.ExecutingContext}, 0, Member {settingsMemberName} converted to {convertedName}");
                    settingsMemberName = convertedName;
                }
            }

            return settingsMemberName;
        }

        /// <summary>
        /// A member matches a rule by name, either as is or prefixed with the machine name and a
        /// backslash, or by its SID equalling either the resolved settings name or the configured
        /// SID. E.g. on machine PC1, the rule name "alice" matches a member whose path name is
        /// "pc1\alice". An exception yields false, so the caller treats the member as unmatched and
        /// may remove it.
        /// </summary>
        internal bool MemberExistInRules(IDirectoryEntry member, IEnumerable<Member> members)
        {
            try
            {
                string localGroupMemberName = ConvertDirectoryEntryPathToUsername(member.Path);

                string sid = TryGetSid(member);

                foreach (Member settingGroupMember in members)
                {
                    string settingsMemberName = GetSettingsMemberName(settingGroupMember);

                    if (localGroupMemberName.EqualsIgnoreCase(settingsMemberName)
                        || localGroupMemberName.EqualsIgnoreCase($"{_environment.MachineName}\\{settingsMemberName}"))
                    {
                        return true;
                    }

                    // An unreadable SID comes back empty and is skipped here, so such a member can
                    // match only by name.
                    if (!string.IsNullOrEmpty(sid) && (sid.EqualsIgnoreCase(settingsMemberName) || sid.EqualsIgnoreCase(settingGroupMember.SID?.Value)))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"MemberExistInRules(): Error: {ex.Message}");
            }

            return false;
        }

        internal bool MemberExistInGroup(Member settingGroupMember, IEnumerable<IDirectoryEntry> members)
        {
            string settingsMemberName = GetSettingsMemberName(settingGroupMember);

            foreach (IDirectoryEntry member in members)
            {
                // A configured SID containing '-' and no '*', which includes GUID identifiers, is
                // matched by exact SID only and never by name; wildcard patterns and members
                // without a SID fall through to the name comparison below.
                if (settingGroupMember.SID?.Value != null && settingGroupMember.SID.Value.Contains("-") && !settingGroupMember.SID.Value.Contains("*"))
                {
                    // The resolved name is used when it is itself a SID string, as after a GUID
                    // conversion; otherwise the configured SID is compared.
                    string sid = settingsMemberName.StartsWith("S-1") ? settingsMemberName : settingGroupMember.SID.Value;

                    // This comparison uses ==, so it is case-sensitive, unlike the name
                    // comparisons.
                    if (sid == TryGetSid(member))
                    {
                        _logger.LogInformation($"{Logging.ExecutingContext}, 0, SID {sid} ({settingsMemberName}) found from group.");
                        return true;
                    }
                                        
                    continue;
                }

                string localGroupMemberName = ConvertDirectoryEntryPathToUsername(member.Path);
                if (localGroupMemberName.EqualsIgnoreCase(settingsMemberName)
                    || localGroupMemberName.EqualsIgnoreCase($"{_environment.MachineName}\\{settingsMemberName}"))
                {
                    _logger.LogInformation($"{Logging.ExecutingContext}, 0, Member {localGroupMemberName} found from group");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The caller owns and must dispose the returned entry; failures are logged and give null.
        /// A null description is stored as an empty string.
        /// </summary>
        internal IDirectoryEntry CreateGroup(string groupName, string description = null)
        {
            try
            {
                IDirectoryEntry localGroup = _local.AddChild(groupName, "Group");
                localGroup.Put("Description", description ?? "");
                localGroup.CommitChanges();

                _logger.LogInformation($"{Logging.ExecutingContext}, 14416, Creating group '{groupName}': Completed succesfully.");
                _logging.WriteActionLog($"Local group '{groupName}' created.");
                return localGroup;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{Logging.ExecutingContext}, 14853, Error creating group '{groupName}': {ex.Message}");
                return null;
            }
        }

        internal string GetNameFromSID(string sid)
        {
            try
            {
                // A pattern containing '*' is split at the first '*' into a prefix and a suffix,
                // so "A*B" matches any local SID that starts with A and ends with B. All children
                // of the local computer are scanned, not only groups, and the first match replaces
                // the pattern; with no match, the pattern itself is translated.
                if (sid.Contains("*"))
                {
                    string[] sidStartAndEnd = sid.Split(new[] { '*' }, 2);
                    string start = sidStartAndEnd[0];
                    string end = sidStartAndEnd[1];

                    foreach (IDirectoryEntry localGroup in _local.Children)
                    {
                        // The using disposes each enumerated entry, including the one that ends
                        // the loop with break.
                        using (localGroup)
                        {
                            string localSid = TryGetSid(localGroup);
                            if (localSid.StartsWith(start) && localSid.EndsWith(end))
                            {
                                sid = localSid;
                                break;
                            }
                        }
                    }
                }
                
                // Only the text after the last backslash is returned, dropping any domain or
                // machine prefix; any failure above returns an empty string.
                return _activeDirectoryService.TranslateToNTAccount(sid).Split('\\').Last();
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, $"GetNameFromSID(): Error retrieving Local Group name. Error: {e.Message}");
                return string.Empty;
            }
        }

        internal string ConvertDirectoryEntryPathToUsername(string path)
        {
            try
            {
                string[] splittedPath = path.Split('/');
                string domain = splittedPath[splittedPath.Length - 2];
                string username = splittedPath[splittedPath.Length - 1];

                if (!string.IsNullOrEmpty(domain))
                {
                    username = domain + "\\" + username;
                }

                return username.ToLower();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{Logging.ExecutingContext}, 14862, Cannot convert {path} to username. Error: {ex.Message}");
                return string.Empty;
            }
        }

        internal bool AddMemberToGroup(Member member, string groupName)
        {
            string memberName = GetSettingsMemberName(member);

            try
            {
                using (IDirectoryEntry group = _local.FindChild(groupName, "Group"))
                {
                    if (group == null)
                    {
                        // Although this should never happen, let's log the failure seperately if it does
                        _logger.LogError($"{Logging.ExecutingContext}, 0, group {groupName} not found");
                        return false;
                    }

                    string winNTLocalMemberPath = ConvertUsernameToDirectoryEntryPath(memberName);

                    // Existence is checked before Add, so a missing account is logged as a warning
                    // and the group is left untouched.
                    if (!_directoryEntryProvider.Exists(winNTLocalMemberPath))
                    {
                        _logger.LogWarning($"{Logging.ExecutingContext}, 0, member {member.Name} not found");
                        return false;
                    }

                    _logger.LogInformation($"{Logging.ExecutingContext}, 0, user {memberName} found ({winNTLocalMemberPath})");
                    group.Add(winNTLocalMemberPath);

                    _logger.LogInformation($"{Logging.ExecutingContext}, 0, Adding member '{member.Name}' to group '{groupName}': completed successfully");
                    _logging.WriteActionLog($"Member '{member.Name}' added to '{groupName}' group.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{Logging.ExecutingContext}, 0, Adding member '{member.Name}' to group '{groupName}' failed:{ex.Message}");
                return false;
            }
        }

        internal string ConvertUsernameToDirectoryEntryPath(string userName)
        {
            string winNTLocalMemberPath = "WinNT://";

            try
            {
                string[] input = userName.Split(@"\");
                int nrOfElements = input.Length;
                if (nrOfElements == 1)
                {
                    winNTLocalMemberPath += input[nrOfElements - 1];
                }
                else
                {
                    string username = input[nrOfElements - 1];
                    string domain = input[nrOfElements - 2];
                    winNTLocalMemberPath += domain + "/" + username;
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"{Logging.ExecutingContext} 14863 Cannot convert {userName} to directory path string. Error: {e.Message}");
            }

            return winNTLocalMemberPath;
        }

        /// <summary>
        /// The member's existence is checked before the group is looked up; false covers a missing
        /// member, a missing group or an exception.
        /// </summary>
        public bool RemoveMemberFromGroup(string groupName, string memberName)
        {
            try
            {
                string winNTLocalMemberPath = ConvertUsernameToDirectoryEntryPath(memberName);

                if (!_directoryEntryProvider.Exists(winNTLocalMemberPath))
                {
                    _logger.LogInformation($"{Logging.ExecutingContext}, 14858, Member '{memberName}' ({winNTLocalMemberPath}) was not found.");
                    return false;
                }

                using (IDirectoryEntry group = _local.FindChild(groupName, "Group"))
                {
                    if (group == null)
                    {
                        _logger.LogInformation($"{Logging.ExecutingContext}, 14858, Group '{groupName}' was not found.");
                        return false;
                    }

                    group.Remove(winNTLocalMemberPath);

                    _logger.LogInformation($"{Logging.ExecutingContext}, 14092, Member '{memberName}' removed from '{groupName}' group successfully");
                    _logging.WriteActionLog($"Member '{memberName}' removed from '{groupName}' group.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{Logging.ExecutingContext}, 14859, Removing member '{memberName}' from group '{groupName}': {ex.Message}");
                return false;
            }
        }
    }
}
