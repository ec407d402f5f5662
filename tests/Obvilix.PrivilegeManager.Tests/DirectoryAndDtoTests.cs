using System.ComponentModel.DataAnnotations;
using Obvilix.Odyssey.Dto.ActiveDirectory;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Dto.Payloads;
using Obvilix.PrivilegeManager.Shared;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;
using Xunit;

namespace Obvilix.PrivilegeManager.Tests;

public class DirectoryAndDtoTests
{
    private class RecordingProvider : IDirectoryEntryProvider
    {
        public List<string> Calls { get; } = new();

        public IDirectoryEntry CreateDirectoryEntry(string path)
        {
            Calls.Add(path);
            return null;
        }

        public bool Exists(string path) => throw new NotSupportedException();

        public IDirectoryEntry GetLocalComputer() => throw new NotSupportedException();

        public IDirectoryEntrySearchResult SearchSingle(string path, string filter, string[] propertiesToLoad = null)
        {
            Calls.Add(path + " " + filter);
            return new Result();
        }

        private class Result : IDirectoryEntrySearchResult
        {
            public Guid ObjectGuid => Guid.Empty;
            public IDirectoryEntry GetDirectoryEntry() => null;
        }
    }

    [Fact]
    public void Identifier_form_decides_how_the_object_is_looked_up()
    {
        var formats = new NameFormatActionsProvider();
        Assert.Equal(NameFormat.GUID, formats.GetNameFormat(Guid.NewGuid().ToString()));
        Assert.Equal(NameFormat.SID, formats.GetNameFormat("S-1-5-21-1004336348-1177238915-682003330-512"));
        Assert.Equal(NameFormat.UserPrincipalName, formats.GetNameFormat("jdoe@corp.example"));
        Assert.Equal(NameFormat.DistinguishedName, formats.GetNameFormat("CN=jdoe,OU=Staff,DC=corp,DC=example"));
        Assert.Equal(NameFormat.NETBIOSDomainAndSAMAccountName, formats.GetNameFormat("CORP\\jdoe"));
        Assert.Equal(NameFormat.CanonicalName, formats.GetNameFormat("corp.example/Staff/jdoe"));
        Assert.Equal(NameFormat.SAMAccountName, formats.GetNameFormat("jdoe"));
        Assert.Equal(NameFormat.Unknown, formats.GetNameFormat(""));

        var provider = new RecordingProvider();
        formats.Create("CORP\\j(doe)*", provider).GetDirectoryEntry("corp.example", "CORP\\j(doe)*", false);
        formats.Create("jdoe@corp.example", provider).GetDirectoryEntry("corp.example", "jdoe@corp.example", true);
        formats.Create("LDAP://dc1/CN=jdoe,DC=corp,DC=example", provider).GetDirectoryEntry("corp.example", "LDAP://dc1/CN=jdoe,DC=corp,DC=example", false);
        formats.Create("S-1-5-32-544", provider).GetDirectoryEntry("corp.example", "S-1-5-32-544", false);

        Assert.Equal(new[]
        {
            @"LDAP://corp.example/DC=corp,DC=example (&(sAMAccountName=j\28doe\29\2a))",
            "GC://corp.example/DC=corp,DC=example (&(userPrincipalName=jdoe@corp.example))",
            "LDAP://corp.example/CN=jdoe,DC=corp,DC=example",
            "LDAP://corp.example/<SID=S-1-5-32-544>"
        }, provider.Calls);
    }

    [Fact]
    public void Domain_names_and_cloud_object_ids_convert_to_the_forms_windows_uses()
    {
        Assert.Equal("corp.example", "dc=corp,dc=example".DomainDNtoRDN());
        Assert.Equal("DC=corp,DC=example", ActiveDirectoryUtils.DomainDNStoDN("corp.example"));

        var objectId = new Guid(0x01020304, 0x0506, 0x0708, 9, 10, 11, 12, 13, 14, 15, 16).ToString();
        Assert.Equal("S-1-12-1-16909060-117966086-202050057-269422093", ActiveDirectoryUtils.AadIdentifierToSid(objectId));

        Assert.Equal(DeviceJoinType.Hybrid, Device.JoinType("S-1-5-21-1-2-3-1001", "7c9e6679-7425-40de-944b-e07fc1f90ae7"));
        Assert.Equal(DeviceJoinType.EntraID, Device.JoinType(" ", "7c9e6679-7425-40de-944b-e07fc1f90ae7"));
        Assert.Equal(DeviceJoinType.Unknown, Device.JoinType(null, ""));
    }

    [Fact]
    public void Settings_request_targets_follow_the_directory_object_type()
    {
        Assert.Equal(TargetType.DeviceGroup, SettingsRequestObjectIds.CreateFrom(new ADObject("g", "Group", ADObjectType.Group)).Type);
        Assert.Equal(TargetType.OU, SettingsRequestObjectIds.CreateFrom(new ADObject("o", "OU", ADObjectType.OrganizationUnit)).Type);
        Assert.Equal(TargetType.Domain, SettingsRequestObjectIds.CreateFrom(new ADObject("d", "Other", ADObjectType.UntrustedDomain)).Type);
        // A user is no device target: it maps to no target type at all, not to all devices.
        Assert.Equal((TargetType)0, SettingsRequestObjectIds.CreateFrom(new ADObject("u", "User", ADObjectType.User)).Type);
    }

    [Fact]
    public void Rules_need_a_connection_or_group_only_when_their_type_asks_for_one()
    {
        List<ValidationResult> Validate(object rule)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(rule, new ValidationContext(rule), results, validateAllProperties: true);
            return results;
        }

        var everyone = new SelfServiceRule { UserType = SelfServiceUserType.Everyone, TargetType = SelfServiceRuleTargetType.UserPrimaryDevices };
        Assert.Empty(Validate(everyone));

        var domainUsers = new SelfServiceRule { UserType = SelfServiceUserType.DomainUserOrGroup, TargetType = SelfServiceRuleTargetType.TargetGroup };
        Assert.Equal(new[] { "Service connection is required because user type is Domain user or group", "Target group is required" },
            Validate(domainUsers).Select(r => r.ErrorMessage).OrderBy(m => m));

        domainUsers.ServiceConnection = new ADObject("S-1-5-21-1-2-3-513", "CORP\\Domain Users", ADObjectType.Group);
        domainUsers.TargetGroup = new TargetGroup { Name = "Workstations" };
        Assert.Empty(Validate(domainUsers));

        Assert.Equal("Select user type", Assert.Single(Validate(new SelfServiceRule { UserType = 0, TargetType = SelfServiceRuleTargetType.UserPrimaryDevices })).ErrorMessage);
    }
}
