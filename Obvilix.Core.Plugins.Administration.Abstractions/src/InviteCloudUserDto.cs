/*
 * Holds one response message string, without the data contract attributes used on
 * EnrollmentKeyDto.
 */
namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    public class InviteCloudUserDto
    {
        public string ResponseMessage { get; set; }
    }
}
