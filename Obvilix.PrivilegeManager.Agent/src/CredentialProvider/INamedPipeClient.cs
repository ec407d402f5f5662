using System;
using System.Text;

namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// Named pipe server
    /// </summary>
    public interface INamedPipeClient
    {
        /// <summary>
        /// Gets or sets the encoding.
        /// </summary>
        Encoding Encoding { get; set; }

        /// <summary>
        /// Runs the specified message handler.
        /// </summary>
        /// <param name="messageHandler">The message handler.</param>
        void Run(Func<INamedPipeClient, string, bool> messageHandler);

        /// <summary>
        /// Reads this instance.
        /// </summary>
        /// <returns>A string representing the bytes in the named pipe</returns>
        string Read();

        /// <summary>
        /// Sends the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>true on success, otherwise false</returns>
        bool Send(string message);
    }
}
