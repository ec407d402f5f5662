/*
 * Immutable authentication result: a username plus flags for authentication, admin bypass,
 * database presence, license admin rights and license validity. The shared Empty instance is built
 * through the private constructor, so every flag is false and Username is an empty string.
 */
namespace Obvilix.Core.ManagementServer.Dto.Identity
{
    public class AuthenticationStateDto
    {
        public static AuthenticationStateDto Empty { get; } = new AuthenticationStateDto();

        /// <summary>
        /// isInDb comes before isLicenseAdmin here, so positional arguments must follow this order.
        /// </summary>
        public AuthenticationStateDto(bool isAuthenticated, bool isAdminBypass, bool isInDb, bool isLicenseAdmin, string username, bool hasValidLicense)
        {
            IsAuthenticated = isAuthenticated;
            IsAdminBypass = isAdminBypass;
            IsLicenseAdmin = isLicenseAdmin;
            IsInDb = isInDb;
            Username = username;
            HasValidLicense = hasValidLicense;
        }

        private AuthenticationStateDto()
        {
        }

        public bool HasValidLicense { get; }

        public bool IsAdminBypass { get; }

        public bool IsAuthenticated { get; }

        public bool IsInDb { get; }

        public bool IsLicenseAdmin { get; }

        public string Username { get; } = string.Empty;
    }
}
