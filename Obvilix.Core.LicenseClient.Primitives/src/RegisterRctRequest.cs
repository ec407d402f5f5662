namespace Obvilix.Core.LicenseClient.Primitives
{
    /// <summary>
    /// Body of POST /Account/RegisterRCT.
    /// </summary>
    public class RegisterRctRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string OrganizationDescription { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool TermsAccepted { get; set; }
        public int DeviceCount { get; set; }
        public string Phone { get; set; }
    }
}
