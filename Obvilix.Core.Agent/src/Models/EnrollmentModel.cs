/*
 * Enrollment row: an integer key, a server URI string and certificate bytes.
 */
namespace Obvilix.Core.Agent.Models
{
    internal class EnrollmentModel
    {
        public int Id { get; set; }

        public string ServerUri { get; set; }

        public byte[] ServerCertificate { get; set; }
    }
}
