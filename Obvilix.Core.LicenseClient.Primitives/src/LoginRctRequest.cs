namespace Obvilix.Core.LicenseClient.Primitives
{
    /// <summary>
    /// Body of POST /Account/LoginRCTV2.
    /// </summary>
    public class LoginRctRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool RememberLogin { get; set; }
    }
}
