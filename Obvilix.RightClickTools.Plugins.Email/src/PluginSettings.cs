/*
 * Defines constant labels for the SMTP server, sender address and SSL setting.
 */
namespace Obvilix.RightClickTools.Plugins.Email
{
    public static class PluginSettings
    {
        public const string SmtpServer = "SMTP Server";
        public const string FromAddress = "From Email Address";
        public const string SslEnabled = "SSL Enabled Boolean";
    }
}
