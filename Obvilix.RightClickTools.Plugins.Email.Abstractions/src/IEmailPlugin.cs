using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.Email.Abstractions
{
    public static class Actions
    {
        public const string SendSMTPEmail = nameof(SendSMTPEmail);
    }

    /// <summary>
    /// Input names; the server, sender and SSL names are those of the plug-in's PluginSettings.
    /// </summary>
    public static class Parameters
    {
        public const string SmtpServer = "SMTP Server";
        public const string FromAddress = "From Email Address";
        public const string ToAddress = "To Email Address";
        public const string Subject = nameof(Subject);
        public const string Body = nameof(Body);
        public const string SslEnabled = "SSL Enabled Boolean";
    }

    [Plugin("Email")]
    public interface IEmailPlugin : IObvilixServerPluginInterface
    {
        [Action(LicenseType.Automation, Name = Actions.SendSMTPEmail)]
        void SendSMTPEmail(
            [InputParameter(Parameters.SmtpServer)] string smtpServer,
            [InputParameter(Parameters.FromAddress)] string fromAddress,
            [InputParameter(Parameters.ToAddress)] string toAddress,
            [InputParameter(Parameters.Subject)] string subject,
            [InputParameter(Parameters.Body)] string body,
            [InputParameter(Parameters.SslEnabled)] bool sslEnabled);
    }
}
