// Stand-in for the Obvilix management server and agent gateway. The real one is a server that commands other machines,
// so it is not rebuilt: this is a small HttpListener on 127.0.0.1 that answers the routes the agent (034) and its
// plug-ins (Obvilix.KioskManager.Agent Kiosk Manager, Obvilix.PrivilegeManager.Agent Privilege Manager) call, and the Kiosk Manager console's (Obvilix.KioskManager.ConsoleExtension) profile lists, from the
// files it holds in its data directory and the requests it is sent. It refuses every licence request, always.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obvilix.Stubs.ManagementServer
{
    /// <summary>
    /// Serves on http://127.0.0.1:{port}/ (point the agent's ServerUri and AgentGatewayServerUri at <see cref="BaseUri"/>).
    /// What it holds and what it is sent are files under <see cref="DataDirectory"/>:
    /// <list type="bullet">
    /// <item>enrollments/{ComputerName}.json: the enrolment request of each enrolled agent (written on enrolment);</item>
    /// <item>settings.json: a JSON array of settings {Plugin, Name, Value, Type, Scope}; global ones have no Plugin;</item>
    /// <item>builder/{id}.xml: builder actions;</item>
    /// <item>kioskmanager/KioskManagerProfiles.json, kioskmanager/UwfProfiles.json: JSON arrays of profiles;</item>
    /// <item>privilegemanager/settings, privilegemanager/appRegistration.json, privilegemanager/activationcode.json:
    /// the bodies answered to the Privilege Manager agent; privilegemanager/reports/{ComputerName}.json and
    /// privilegemanager/activationcode-requests/{ComputerName}-{ticks}.json: what it sent;</item>
    /// <item>server-certificate.cer, server-key.xml: the server's enrolment certificate, made on first start.</item>
    /// </list>
    /// </summary>
    public sealed class ManagementServerStandIn : IDisposable
    {
        private const string EnrollmentRoute = "/api/internal/core/managementserver/agentenrollment/";
        private const string GatewayRoute = "/api/internal/core/agentgateway/";
        private const string KioskManagerRoute = "/kioskmanager/agent/";
        private const string ConsoleKioskManagerRoute = "/kioskmanager/";
        private const string PrivilegeManagerRoute = "/api/privilegemanager/agentgateway/";

        private readonly HttpListener _listener;
        private readonly bool _ownsDataDirectory;
        private readonly object _storeLock = new object();

        private ManagementServerStandIn(HttpListener listener, int port, string dataDirectory, bool ownsDataDirectory)
        {
            _listener = listener;
            _ownsDataDirectory = ownsDataDirectory;
            BaseUri = new Uri($"http://127.0.0.1:{port}/");
            DataDirectory = dataDirectory;
            ServerCertificate = Obvilix.Stubs.ManagementServer.ServerCertificate.LoadOrCreate(dataDirectory);
        }

        /// <summary>The root the agent's ServerUri and AgentGatewayServerUri are set to (ends with a slash).</summary>
        public Uri BaseUri { get; }

        public string DataDirectory { get; }

        /// <summary>The certificate handed to agents at enrolment (public part only goes on the wire).</summary>
        public X509Certificate2 ServerCertificate { get; }

        /// <summary>
        /// Starts serving. Port 0 takes a free port. Without a data directory a new temporary one is used and removed on
        /// Dispose.
        /// </summary>
        public static ManagementServerStandIn Start(int port = 0, string dataDirectory = null)
        {
            var ownsDataDirectory = dataDirectory == null;
            dataDirectory ??= Path.Combine(Path.GetTempPath(), "obvilix-management-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDirectory);

            for (var attempt = 1; ; attempt++)
            {
                var chosenPort = port != 0 ? port : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add($"http://127.0.0.1:{chosenPort}/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException) when (port == 0 && attempt < 5)
                {
                    // Another process took the port between the probe and the bind: try another.
                    listener.Close();
                    continue;
                }

                var server = new ManagementServerStandIn(listener, chosenPort, dataDirectory, ownsDataDirectory);
                _ = Task.Run(server.Serve);
                return server;
            }
        }

        public void Dispose()
        {
            _listener.Close();
            if (_ownsDataDirectory)
            {
                try { Directory.Delete(DataDirectory, true); } catch (IOException) { }
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }

                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            Reply reply;
            try
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                reply = Route(request.HttpMethod, request.Url.AbsolutePath, body, request.Headers["Authorization"]);
            }
            catch (Exception ex)
            {
                reply = Reply.Text(500, ex.Message);
            }

            Console.WriteLine($"{request.HttpMethod} {request.Url.AbsolutePath} -> {reply.Status}");
            try
            {
                var bytes = Encoding.UTF8.GetBytes(reply.Body ?? string.Empty);
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
            {
                // The client went away.
            }
        }

        private Reply Route(string method, string path, string body, string authorization)
        {
            var lower = path.ToLowerInvariant();

            // Licence download, licence status and licence activation: always refused; nothing switches this off.
            if (lower.Contains("licen") || lower.StartsWith("/activate/"))
            {
                return Reply.Text(403, "Licence requests are refused: this is a stand-in for the management server.");
            }

            if (method == "POST" && lower == EnrollmentRoute + "enrolldomain")
            {
                // Domain enrolment rests on the caller's Windows identity, which this listener cannot check; the agent
                // then falls back to anonymous enrolment.
                return Reply.Text(401, "Domain enrolment needs Windows authentication.");
            }

            if (method == "POST" && lower == EnrollmentRoute + "enrollanonymous")
            {
                return Enroll(body);
            }

            // The console (Obvilix.KioskManager.ConsoleExtension's RmsHttpClient) reads the same profile lists as a user, not an agent: no agent token.
            if (method == "GET" && lower == ConsoleKioskManagerRoute + "getkioskmanagerprofiles")
            {
                return HeldProfiles("KioskManagerProfiles.json");
            }

            if (method == "GET" && lower == ConsoleKioskManagerRoute + "getuwfprofiles")
            {
                return HeldProfiles("UwfProfiles.json");
            }

            var prefix = new[] { GatewayRoute, KioskManagerRoute, PrivilegeManagerRoute }.FirstOrDefault(lower.StartsWith);
            if (prefix == null)
            {
                return Reply.Text(404, "Not served by the management server stand-in.");
            }

            // Every agent-gateway route takes the agent's bearer token, signed by the certificate it enrolled with.
            var agent = Authenticate(authorization);
            if (agent == null)
            {
                return Reply.Text(401, "No valid token of an enrolled agent.");
            }

            var parts = path.Substring(prefix.Length).Split('/').Select(Uri.UnescapeDataString).ToArray();
            var route = method + " " + prefix + string.Join("/", parts.Take(2)).ToLowerInvariant();

            switch (route)
            {
                case "GET " + GatewayRoute + "settings/getglobalsetting" when parts.Length == 3:
                    return SettingValue(null, parts[2]);
                case "GET " + GatewayRoute + "settings/getsetting" when parts.Length == 4:
                    return SettingValue(parts[2], parts[3]);
                case "GET " + GatewayRoute + "settings/getallsettings" when parts.Length == 2:
                    return Reply.Json(Read("settings.json") ?? "[]");
                case "GET " + GatewayRoute + "builder/getbuilderaction" when parts.Length == 3:
                    return IsFileName(parts[2]) ? Held(Path.Combine("builder", parts[2] + ".xml"), "application/xml") : Reply.Text(400, "Bad id.");
                case "GET " + KioskManagerRoute + "getkioskmanagerprofiles":
                    return HeldProfiles("KioskManagerProfiles.json");
                case "GET " + KioskManagerRoute + "getuwfprofiles":
                    return HeldProfiles("UwfProfiles.json");
                case "GET " + PrivilegeManagerRoute + "settings":
                    return Held(Path.Combine("privilegemanager", "settings"), "application/json");
                case "GET " + PrivilegeManagerRoute + "serviceconnections/appregistration":
                    return Held(Path.Combine("privilegemanager", "appRegistration.json"), "application/json");
                case "POST " + PrivilegeManagerRoute + "reports":
                    Write(Path.Combine("privilegemanager", "reports", agent + ".json"), body);
                    return Reply.Text(200, string.Empty);
                case "POST " + PrivilegeManagerRoute + "activationcodes":
                    Write(Path.Combine("privilegemanager", "activationcode-requests", $"{agent}-{DateTime.UtcNow.Ticks}.json"), body);
                    return Held(Path.Combine("privilegemanager", "activationcode.json"), "application/json");
                default:
                    return Reply.Text(404, "Not served by the management server stand-in.");
            }
        }

        private Reply Enroll(string body)
        {
            string computerName, thumbprint;
            try
            {
                // Fields of AgentEnrollmentRequest (Obvilix.Core.ManagementServer.Dto); the agent serializes it with System.Text.Json defaults.
                using (var request = JsonDocument.Parse(body))
                {
                    computerName = StringProperty(request.RootElement, "ComputerName");
                    thumbprint = StringProperty(request.RootElement, "CertificateThumbprint");
                }
            }
            catch (JsonException)
            {
                return Reply.Text(400, "The enrolment request is not JSON.");
            }

            if (!IsFileName(computerName) || string.IsNullOrEmpty(thumbprint))
            {
                return Reply.Text(400, "The enrolment request needs ComputerName and CertificateThumbprint.");
            }

            Write(Path.Combine("enrollments", computerName + ".json"), body);

            // AgentEnrollmentResponse (Obvilix.Core.ManagementServer.Dto): the server certificate, public part, as base64 DER.
            return Reply.Json(JsonSerializer.Serialize(new { ServerEnrollmentCertificate = ServerCertificate.RawData }));
        }

        /// <summary>
        /// Checks an RS256 token whose X5C claim carries the agent certificate: the certificate must be one an agent
        /// enrolled with, the signature must verify with it and the token must not have expired. Gives the agent's
        /// ComputerName, or null.
        /// </summary>
        private string Authenticate(string authorization)
        {
            const string scheme = "Bearer ";
            if (authorization == null || !authorization.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var token = authorization.Substring(scheme.Length).Trim().Split('.');
            if (token.Length != 3)
            {
                return null;
            }

            try
            {
                using (var payload = JsonDocument.Parse(Base64UrlDecode(token[1])))
                {
                    var claims = payload.RootElement;
                    var certificate = new X509Certificate2(Base64UrlDecode(StringProperty(claims, "X5C")));
                    if (!EnrolledThumbprints().Contains(certificate.Thumbprint, StringComparer.OrdinalIgnoreCase))
                    {
                        return null;
                    }

                    if (claims.TryGetProperty("exp", out var exp) && DateTimeOffset.FromUnixTimeSeconds(exp.GetInt64()) < DateTimeOffset.UtcNow)
                    {
                        return null;
                    }

                    var key = (RSA)certificate.PublicKey.Key;
                    var signed = Encoding.ASCII.GetBytes(token[0] + "." + token[1]);
                    if (!key.VerifyData(signed, Base64UrlDecode(token[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    {
                        return null;
                    }

                    var computerName = StringProperty(claims, "ComputerName");
                    return IsFileName(computerName) ? computerName : null;
                }
            }
            catch (Exception ex) when (ex is JsonException || ex is FormatException || ex is CryptographicException || ex is InvalidOperationException || ex is ArgumentException)
            {
                return null;
            }
        }

        private string[] EnrolledThumbprints()
        {
            lock (_storeLock)
            {
                var directory = Path.Combine(DataDirectory, "enrollments");
                if (!Directory.Exists(directory))
                {
                    return new string[0];
                }

                return Directory.GetFiles(directory, "*.json")
                                .Select(file =>
                                 {
                                     using (var enrollment = JsonDocument.Parse(File.ReadAllText(file)))
                                     {
                                         return StringProperty(enrollment.RootElement, "CertificateThumbprint");
                                     }
                                 })
                                .ToArray();
            }
        }

        /// <summary>The raw value of one held setting; global settings are those without a Plugin.</summary>
        private Reply SettingValue(string plugin, string name)
        {
            var held = Read("settings.json");
            if (held != null)
            {
                using (var settings = JsonDocument.Parse(held))
                {
                    foreach (var setting in settings.RootElement.EnumerateArray())
                    {
                        var settingPlugin = StringProperty(setting, "Plugin");
                        if (StringProperty(setting, "Name") == name && (plugin == null ? string.IsNullOrEmpty(settingPlugin) : settingPlugin == plugin))
                        {
                            return Reply.Text(200, StringProperty(setting, "Value") ?? string.Empty);
                        }
                    }
                }
            }

            return Reply.Text(404, "No such setting.");
        }

        /// <summary>A JSON array of profiles held under kioskmanager/, or an empty one.</summary>
        private Reply HeldProfiles(string fileName) => Reply.Json(Read(Path.Combine("kioskmanager", fileName)) ?? "[]");

        private Reply Held(string relativePath, string contentType)
        {
            var held = Read(relativePath);
            return held == null ? Reply.Text(404, "Nothing held.") : new Reply(200, held, contentType);
        }

        private string Read(string relativePath)
        {
            lock (_storeLock)
            {
                var file = Path.Combine(DataDirectory, relativePath);
                return File.Exists(file) ? File.ReadAllText(file) : null;
            }
        }

        private void Write(string relativePath, string content)
        {
            lock (_storeLock)
            {
                var file = Path.Combine(DataDirectory, relativePath);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, content);
            }
        }

        private static bool IsFileName(string name) =>
            !string.IsNullOrEmpty(name) && name != "." && name != ".." && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;

        private static string StringProperty(JsonElement element, string name) =>
            element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String
                ? value.GetString()
                : null;

        private static byte[] Base64UrlDecode(string value)
        {
            if (value == null)
            {
                throw new FormatException("Missing value.");
            }

            var base64 = value.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
        }

        private sealed class Reply
        {
            public Reply(int status, string body, string contentType)
            {
                Status = status;
                Body = body;
                ContentType = contentType;
            }

            public int Status { get; }
            public string Body { get; }
            public string ContentType { get; }

            public static Reply Text(int status, string body) => new Reply(status, body, "text/plain; charset=utf-8");
            public static Reply Json(string body) => new Reply(200, body, "application/json; charset=utf-8");
        }
    }
}
