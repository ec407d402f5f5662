/*
 * Plain property bag for an agent record, with its machine, user, certificate, authorization
 * flags, hardware details and enrollment count, and no validation of any value.
 */
namespace Obvilix.PrivilegeManager.Dto.CoreExtensions
{
    public class Agent
    {
        public Agent() { }

        public int Id { get; set; }
        public string ComputerName { get; set; }
        public string UserName { get; set; }
        public string Certificate { get; set; }
        public bool Authorized { get; set; }
        public bool IsDefaultAgent { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// Being uint, this count can never be negative.
        /// </summary>
        public uint EnrollmentCount { get; set; }
    }
}
