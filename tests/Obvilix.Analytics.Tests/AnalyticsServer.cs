using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;

namespace Obvilix.Analytics.Tests;

/// <summary>
/// A local HTTP listener on 127.0.0.1 standing in for the analytics service: it answers every
/// request with 200 and keeps the path and JSON body for the tests.
/// </summary>
public sealed class AnalyticsServer : IDisposable
{
    private readonly HttpListener _listener = new();

    public AnalyticsServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        // The client keeps a configured address only if it names the product, hence the path.
        Uri = $"http://127.0.0.1:{port}/obvilix/";
        _listener.Prefixes.Add(Uri);
        _listener.Start();
        Task.Run(Serve);
    }

    public string Uri { get; }

    public BlockingCollection<(string Path, JObject Body)> Requests { get; } = new();

    /// <summary>Takes the next request, or fails the test after a wait.</summary>
    public (string Path, JObject Body) Next()
    {
        if (!Requests.TryTake(out var request, TimeSpan.FromSeconds(10)))
        {
            throw new TimeoutException("No request reached the analytics server.");
        }

        return request;
    }

    /// <summary>Whether nothing arrives for a short while.</summary>
    public bool StaysQuiet() => !Requests.TryTake(out _, TimeSpan.FromMilliseconds(500));

    private async Task Serve()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }

            using (var reader = new StreamReader(context.Request.InputStream))
            {
                Requests.Add((context.Request.Url.AbsolutePath, JObject.Parse(await reader.ReadToEndAsync())));
            }

            context.Response.StatusCode = 200;
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
