using System;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Whether a licence type is usable here, as ILicenseService.GetLicenseStatus reports it.
    /// </summary>
    public class ObvilixLicenseStatus
    {
        /// <summary>A status of the type is Valid or Trial.</summary>
        public bool IsLicensed { get; set; }

        /// <summary>Licensed only through a licence that expires within 30 days (Trial).</summary>
        public bool IsTrial { get; set; }

        /// <summary>The latest expiration among the statuses of the type.</summary>
        public DateTime ExpirationDate { get; set; }
    }
}
