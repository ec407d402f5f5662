using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using MimeKit;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.RightClickTools.Plugins.Email;
using Obvilix.RightClickTools.Plugins.Email.Abstractions;
using Xunit;

namespace Obvilix.RightClickTools.Plugins2.Tests;

public class EmailPluginTests
{
    /// <summary>A one-message SMTP listener on 127.0.0.1:25: answers the dialogue and keeps the DATA it receives.</summary>
    private sealed class SmtpListener : IDisposable
    {
        private readonly TcpListener _listener = new(IPAddress.Loopback, 25);
        public Task<string> Message { get; }

        public SmtpListener()
        {
            _listener.Start();
            Message = Task.Run(Serve);
        }

        private async Task<string> Serve()
        {
            using var client = await _listener.AcceptTcpClientAsync();
            using var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            await writer.WriteLineAsync("220 localhost ready");
            var data = new StringBuilder();
            string line;
            while ((line = await reader.ReadLineAsync()) != null)
            {
                var command = line.ToUpperInvariant();
                if (command.StartsWith("EHLO") || command.StartsWith("HELO")) await writer.WriteLineAsync("250 localhost");
                else if (command.StartsWith("DATA"))
                {
                    await writer.WriteLineAsync("354 go ahead");
                    while ((line = await reader.ReadLineAsync()) != null && line != ".")
                        data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                    await writer.WriteLineAsync("250 queued");
                }
                else if (command.StartsWith("QUIT")) { await writer.WriteLineAsync("221 bye"); break; }
                else await writer.WriteLineAsync("250 ok");
            }
            return data.ToString();
        }

        public void Dispose() => _listener.Stop();
    }

    private static Dictionary<string, object> Mail(string server) => new()
    {
        [Parameters.SmtpServer] = server,
        [Parameters.FromAddress] = "rct@example.test",
        [Parameters.ToAddress] = "admin@example.test",
        [Parameters.Subject] = "Device report",
        [Parameters.Body] = "<b>PC01</b> is compliant",
        [Parameters.SslEnabled] = false
    };

    [Fact]
    public void SendSMTPEmail_delivers_the_message_to_the_smtp_server()
    {
        var state = new HostState();
        state.License(LicenseType.Automation);
        using var listener = new SmtpListener();
        using var services = Host.Build(state, s => s.AddPlugin<IEmailPlugin, EmailPlugin>());

        // the plug-in names only the host, so SmtpClient uses the SMTP port 25 the listener holds
        var result = Assert.Single(services.Run("Email", Actions.SendSMTPEmail, Mail("127.0.0.1")));

        Assert.True(result.IsSuccessful, result.ErrorMessage);
        Assert.True(listener.Message.Wait(TimeSpan.FromSeconds(30)));
        var message = MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(listener.Message.Result)));
        Assert.Equal("Device report", message.Subject);
        Assert.Equal("admin@example.test", message.To.Mailboxes.Single().Address);
        Assert.Contains("<b>PC01</b> is compliant", message.HtmlBody);
    }
}
