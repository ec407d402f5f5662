/*
 * Response to an activation code request, carrying a code and a message.
 */
namespace Obvilix.PrivilegeManager.Dto.Responses
{
    public class ActivationCode
    {
        public ActivationCode() { }

        public string Code { get; set; }
        public string Message { get; set; }

        public override string ToString()
        {
            // An empty Code gives "ActivationCode[created]". Otherwise it prints the Message, as
            // in "ActivationCode[msg]".
            return "ActivationCode" + (string.IsNullOrEmpty(Code) ? "[created]" : "[" + Message + "]");
        }
    }
}
