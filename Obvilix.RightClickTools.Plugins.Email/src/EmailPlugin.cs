/*
 * Sends one HTML email over SMTP, authenticating with the running process's default network
 * credentials. The injected logger records the server, sender, recipient and SSL flag at debug
 * level before the message is built. Subject and body are not logged.
 */
using System;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.Email.Abstractions;
using System.Net;
using System.Net.Mail;

namespace Obvilix.RightClickTools.Plugins.Email
{

    public class EmailPlugin : IEmailPlugin, IObvilixServerPluginInterface
    {
        private readonly ILogger<EmailPlugin> _logger;

        public EmailPlugin(ILogger<EmailPlugin> logger)
        {
            _logger = logger;
        }

        public void SendSMTPEmail(string smtpServer, string fromAddress, string toAddress, string subject, string body, bool sslEnabled)
        {
            _logger.LogDebug("SendSMTPEmail() - smtpServer: "+smtpServer);
            _logger.LogDebug("SendSMTPEmail() - fromAddress: " + fromAddress);
            _logger.LogDebug("SendSMTPEmail() - toAddress: " + toAddress);
            _logger.LogDebug("SendSMTPEmail() - sslEnabled: " + sslEnabled);

            // The sender always shows the display name "Obvilix RCT". A malformed sender or
            // recipient address throws here, before any connection is made.
            MailAddress fromEmail = new MailAddress(fromAddress, "Obvilix RCT");
            MailAddress toEmail = new MailAddress(toAddress);
            using (MailMessage msg = new MailMessage(fromEmail, toEmail))
            {
                msg.Subject = subject;
                msg.Body = body;
                msg.IsBodyHtml = true;

                using (SmtpClient client = new SmtpClient(smtpServer))
                {
                    // Authenticates as the identity the process runs under, not with a supplied
                    // username and password.
                    client.Credentials = CredentialCache.DefaultNetworkCredentials;
                    client.EnableSsl = Convert.ToBoolean(sslEnabled);
                    try
                    {
                        client.Send(msg);
                    }
                    catch (Exception e)
                    {
                        // Any send failure is rethrown as a plain Exception carrying the full
                        // original exception text, and the using blocks still dispose the client
                        // and message.
                        throw new Exception("Could not send the email. Error: " + e.ToString());
                    }
                }
            }
        }
    }
}
