/*
 * Wraps the licensing server's HTTP API for registering accounts, confirming email, logging in and
 * fetching or refreshing license manifests. Each public method builds a request, sends it through
 * the one shared HttpClient whose base address is set in the constructor, and on success
 * deserializes a JSON list of LicenseManifest<ObvilixLicense> or simply returns. On a non-success
 * status each method throws a plain Exception carrying the response body. The overloads without a
 * device call DeviceIdentifier.Generate and pass its result to the device-taking overloads.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseClient.Primitives;
using Obvilix.Core.SystemInformation;
using Formatting = Newtonsoft.Json.Formatting;
using HttpClient = System.Net.Http.HttpClient;
using StringContent = System.Net.Http.StringContent;
using WebUtility = System.Net.WebUtility;

namespace Obvilix.Core.LicenseClient
{
  public class LicenseClient
  {
    /// <summary>
    /// Created once per instance and reused by every request, so all calls share its base address
    /// and settings.
    /// </summary>
    private readonly HttpClient client;
    private readonly Uri ActivationUri;

    /// <summary>
    /// new Uri throws on a malformed string before the client is created. Request paths start with
    /// '/', so they resolve from the host root: any path in licenseUri is dropped.
    /// </summary>
    public LicenseClient(string licenseUri = "https://auth.licensing.example")
    {
      ActivationUri = new Uri(licenseUri);
      client = new HttpClient();
      client.BaseAddress = ActivationUri;
    }

    /// <summary>
    /// Posts device, email and password as UTF-8 JSON. A success with the body "null" deserializes
    /// to a null result rather than an empty list.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicense(DeviceIdentifier device, string email, string password) {
      var content = new StringContent(JsonConvert.SerializeObject(new LicenseRequest() {DeviceIdentifier = device, Email = email, Password = password}),
        Encoding.UTF8, "application/json");

      var response = await client.PostAsync("/Licenses/v2/GetLicensesForUser", content);

      if (response.IsSuccessStatusCode) {
        return JsonConvert.DeserializeObject<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>>(await response.Content.ReadAsStringAsync());
      }
      // The message joins status code and body, for example "Unauthorized " followed by the
      // server's text.
      throw new Exception(response.StatusCode + " " + await response.Content.ReadAsStringAsync());

    }

    /// <summary>
    /// Wraps the existing manifest and device into one upgrade request and hands it to the private
    /// overload below.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicense(DeviceIdentifier device,
      LicenseManifest<ObvilixLicense> license)
    {
      var content = new LicenseUpgradeRequest { DeviceIdentifier = device, ObvilixLicense = license };
      return await this.GetLicense(content);
    }

    /// <summary>
    /// Same success and error handling as the credential overload, but posts to the refresh
    /// endpoint.
    /// </summary>
    private async Task<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicense(LicenseUpgradeRequest licenseUpgradeRequest)
    {
      var content = new StringContent(JsonConvert.SerializeObject(licenseUpgradeRequest),
        Encoding.UTF8, "application/json");

      var response = await client.PostAsync("/Licenses/RefreshAllLicenseRCT", content);

      if (response.IsSuccessStatusCode)
      {
        return JsonConvert.DeserializeObject<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>>(await response.Content.ReadAsStringAsync());
      }
      throw new Exception(response.StatusCode + " " + await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// Sends RememberLogin as false. Unlike GetLicense, the thrown message holds only the response
    /// body, without the status code.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicensesForAccount(string emailAddress, string password)
    {
      var content = new StringContent(JsonConvert.SerializeObject(new LoginRctRequest()
      {
        Username = emailAddress,
        Password = password,
        RememberLogin = false,
      }),
        Encoding.UTF8, "application/json");

      var response = await client.PostAsync("/Account/LoginRCTV2", content);

      if (response.IsSuccessStatusCode)
      {
        return JsonConvert.DeserializeObject<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>>(await response.Content.ReadAsStringAsync());
      }
      throw new Exception(await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// TermsAccepted is always sent as true, and phoneNumber defaults to an empty string. Success
    /// returns nothing; any other status throws with the body.
    /// </summary>
    public async Task RegisterObvilixAccount(string emailAddress, string password, string confirmPassword, string orgDescription, string firstName,
      string lastName, int deviceCount, string phoneNumber = "")
    {
      var content = new StringContent(JsonConvert.SerializeObject(new RegisterRctRequest()
        {
          Email = emailAddress,
          Password = password,
          ConfirmPassword = confirmPassword,
          OrganizationDescription = orgDescription,
          FirstName = firstName,
          LastName = lastName,
          TermsAccepted = true,
          DeviceCount = deviceCount,
          Phone = phoneNumber,
        }),
        Encoding.UTF8, "application/json");

      var response = await client.PostAsync("/Account/RegisterRCT", content);

      if (response.IsSuccessStatusCode)
      {
        return;
      }
      throw new Exception(await response.Content.ReadAsStringAsync());
    }

    public async Task ResendConfirmationEmail(string emailAddress)
    {
      var address = WebUtility.UrlEncode(emailAddress);
      var path = $"/Account/ResendConfirmationEmailRCT?email={address}";

      var response = await client.GetAsync(path);
      if (!response.IsSuccessStatusCode) {
        throw new Exception(await response.Content.ReadAsStringAsync());
      }

    }

    /// <summary>
    /// Email and code are both URL-encoded before being joined into the query, then a success body
    /// is read as the manifest list.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenseFromConfirmationCode(string emailAddress, string code)
    {
      var email = WebUtility.UrlEncode(emailAddress);
      var confirmCode = WebUtility.UrlEncode(code);
      var path = "/Account/ConfirmEmailRCTV2?email=" + email + "&code=" + confirmCode;

      var response = await client.GetAsync(path);
      if (response.IsSuccessStatusCode) {
        return JsonConvert.DeserializeObject<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>>(await response.Content.ReadAsStringAsync());
      }
      throw new Exception(await response.Content.ReadAsStringAsync());

    }

    /// <summary>
    /// Builds the device identifier with DeviceIdentifier.Generate on each call, then posts through
    /// the credential overload.
    /// </summary>
    public Task<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>>
      GetLicense(string email, string password) {
      var device = DeviceIdentifier.Generate();
      return this.GetLicense(device, email, password);
    }

    /// <summary>
    /// Like the overload above, generates the device identifier and then requests a refresh of the
    /// given manifest.
    /// </summary>
    public Task<System.Collections.Generic.IEnumerable<LicenseManifest<ObvilixLicense>>>
      GetLicense(LicenseManifest<ObvilixLicense> license) {
      var device = DeviceIdentifier.Generate();
      return this.GetLicense(device, license);
    }
  
}
  
}
