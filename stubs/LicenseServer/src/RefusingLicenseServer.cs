// Stand-in for the vendor's licence/account server (Obvilix.Core.LicenseClient LicenseClient), activation server (Obvilix.Core.LicenseActivation ActivationClient) and
// the management server's licence routes (Obvilix.Core.LicenseManager RMSLicenseProvider). Those servers issue and sign licences, so they
// are not rebuilt: this one listens on 127.0.0.1 and refuses every request with 403 Forbidden. Nothing switches the
// refusal off. It records what it was asked, so a caller can see that a client reached it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Obvilix.Stubs.LicenseServer
{
    public sealed class RefusingLicenseServer : IDisposable
    {
        private readonly HttpListener _listener;
        private readonly ConcurrentQueue<string> _requests = new ConcurrentQueue<string>();

        private RefusingLicenseServer(HttpListener listener, int port)
        {
            _listener = listener;
            BaseUri = new Uri($"http://127.0.0.1:{port}/");
        }

        /// <summary>Where to point the clients, e.g. new LicenseClient(server.BaseUri.ToString()).</summary>
        public Uri BaseUri { get; }

        /// <summary>"METHOD /path?query" of every request received, in order.</summary>
        public IReadOnlyList<string> Requests => _requests.ToArray();

        /// <summary>Starts serving on 127.0.0.1; port 0 takes a free port.</summary>
        public static RefusingLicenseServer Start(int port = 0)
        {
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
                    // Another process took the port between the probe and the bind.
                    listener.Close();
                    continue;
                }

                var server = new RefusingLicenseServer(listener, chosenPort);
                _ = Task.Run(server.Serve);
                return server;
            }
        }

        public void Dispose()
        {
            _listener.Close();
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

                _ = Task.Run(() => Refuse(context));
            }
        }

        private void Refuse(HttpListenerContext context)
        {
            try
            {
                _requests.Enqueue(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                var body = Encoding.UTF8.GetBytes("Refused: this licence server stand-in issues no licences and activates none.");
                context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
            {
                // The client went away.
            }
        }
    }
}
