/*
 * Carries the outcome of an activation request: either a success with a user name and password, or
 * a failure with a message.
 */
namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    public class ActivationResult
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// A null or empty message is replaced with ActivationError.UnknownError, so a failed
        /// result never carries an empty Message.
        /// </summary>
        public static ActivationResult Error(string message)
        {
            return new ActivationResult
            {
                IsSuccess = false,
                Message = string.IsNullOrEmpty(message) ? ActivationError.UnknownError : message
            };
        }

        public static ActivationResult Success(string username, string password)
        {
            return new ActivationResult
            {
                IsSuccess = true,
                UserName = username,
                Password = password
            };
        }
    }
}
