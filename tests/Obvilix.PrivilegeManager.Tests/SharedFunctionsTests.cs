using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared.Functions;
using Obvilix.PrivilegeManager.Shared.Functions.API;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using Xunit;

namespace Obvilix.PrivilegeManager.Tests;

public class SharedFunctionsTests
{
    [Fact]
    public void Cryptography_round_trips_and_refuses_another_pass_phrase()
    {
        var message = "SelfService";
        var first = Cryptography.Encrypt(message);

        Assert.NotEqual(message, first);
        Assert.NotEqual(first, Cryptography.Encrypt(message)); // a new IV each time
        Assert.Equal(message, Cryptography.Decrypt(first));

        var withKey = Cryptography.Encrypt(message, "ABCDEFGHJKLM", "", "", "", 0, 0);
        Assert.Equal(message, Cryptography.Decrypt(withKey, "ABCDEFGHJKLM"));
        Assert.ThrowsAny<CryptographicException>(() => Cryptography.Decrypt(withKey, "ABCDEFGHJKLN"));
    }

    [Fact]
    public void Settings_from_the_gateway_are_decrypted_and_read_as_agent_settings()
    {
        var sent = new AgentSettings
        {
            ClientSettings = new ClientSettings { UpdateSettingsInterval = 30, PasswordLength = 16, MaximumKeyValidity = 4 },
            Groups = new List<LocalGroup> { new LocalGroup { Name = "Administrators", SID = new SID { Value = "S-1-5-32-544" }, Members = new List<Member>() } },
            Users = new List<LocalUser> { new LocalUser { Id = 3, Name = "Support", LoginName = "support", PasswordType = PasswordType.Managed } },
            KeyValidaton = "text"
        };
        var json = JsonConvert.SerializeObject(sent);
        Assert.DoesNotContain("ActiveDirectoryIdentifier", json);

        var ok = new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(Cryptography.Encrypt(json)) };
        var response = ApiEncryptedResponse<AgentSettings>.From(ok).Result;

        Assert.True(response.Success);
        Assert.Equal(30, response.Result.ClientSettings.UpdateSettingsInterval);
        Assert.Equal("S-1-5-32-544", response.Result.Groups.Single().SID.Value);
        Assert.Equal(PasswordType.Managed, response.Result.Users.Single().PasswordType);
        Assert.Equal("text", response.Result.KeyValidaton);

        var refused = new HttpResponseMessage(HttpStatusCode.Forbidden) { Content = new StringContent("Agent not authorized") };
        var failed = ApiResponse<Dto.Responses.ActivationCode>.From(refused).Result;
        Assert.False(failed.Success);
        Assert.Null(failed.Result);
        Assert.Equal("Agent not authorized", failed.Content);
    }

    [Fact]
    public void Activation_code_is_found_only_within_the_key_validity_and_its_key_opens_the_validation_text()
    {
        var issued = new DateTime(2025, 3, 4, 10, 0, 0, DateTimeKind.Utc);
        var hash = ActivationCodeUtils.GenerateActivationCode("PC01", "corp.example", "support", ValidityTimes.SingleUse, issued);
        var key = "K7M2Q9X4R8T3";
        var code = hash.Substring(0, 8).ToLower() + key;
        var keyValidation = Cryptography.Encrypt("valid", key, "", "", "", 0, 0);

        var singleUse = new ValidityTimesActionsProvider().Create(ValidityTimes.SingleUse);
        bool Matches(DateTime checkedAt) => singleUse.GetUtcDatesForValidityCheck(checkedAt, 4)
            .Any(date => ActivationCodeUtils.GenerateActivationCode("pc01", "CORP.example", "Support", ValidityTimes.SingleUse, date)
                .Substring(0, 8).Equals(code.Substring(0, 8), StringComparison.OrdinalIgnoreCase));

        Assert.True(Matches(issued.AddHours(3).AddMinutes(59)));
        Assert.False(Matches(issued.AddHours(5)));
        Assert.False(Matches(issued.AddHours(-1)));
        Assert.Equal("valid", Cryptography.Decrypt(keyValidation, code.Substring(8, 12).ToUpper()));

        var now = DateTime.Now;
        Assert.Equal(now, singleUse.GetExpirationTime(now));
        Assert.Throws<NotImplementedException>(() => new ValidityTimesActionsProvider().Create(ValidityTimes.Undefined));

        Assert.False(ActivationCodeReasonValidation.HasValidReason(null));
        Assert.False(ActivationCodeReasonValidation.HasValidReason("   fix     "));
        Assert.True(ActivationCodeReasonValidation.HasValidReason("Install the printer driver"));
    }

    [Fact]
    public void Random_password_has_the_length_and_only_the_characters_asked_for()
    {
        var service = new PasswordService();

        var password = service.GenerateRandomPassword(24, "ab1");
        Assert.Equal(24, password.Length);
        Assert.All(password, c => Assert.Contains(c, "ab1"));

        var passwords = Enumerable.Range(0, 5).Select(_ => service.GenerateRandomPassword(16, null)).ToList();
        Assert.All(passwords, p => Assert.All(p, c => Assert.Contains(c, PasswordService.DefaultChars)));
        Assert.Equal(5, passwords.Distinct().Count());
    }
}
