/*
 * Builds SignalR hub connections and wraps them in HubConnectionWrapper. Both overloads set up the
 * same pipeline: a handler factory that sends server certificate checks to
 * TlsDiagnostics.LogAndValidate, the configured server timeout, MessagePack with a typeless
 * contractless resolver, logging through the injected provider plus the console, and, after Build,
 * the configured handshake timeout. The Uri overload adds a token source when one was injected and
 * limits transport to WebSockets. The string overload leaves transport and token choices to the
 * caller's configure delegate.
 */
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Authentication;
using Obvilix.Core.Common.Networking.Tls;
using Obvilix.Core.Common.SignalR.Options;
using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.SignalR;

public class HubConnectionWrapperBuilder : IHubConnectionWrapperBuilder
{
    /// <summary>
    /// accessTokenProvider is optional; when it is null, the Uri overload connects without setting
    /// an access token provider.
    /// </summary>
    public HubConnectionWrapperBuilder(ILoggerProvider loggerProvider, IConfiguration configuration, SignalRClientOptions signalRClientOptions, ILogger<HubConnectionWrapperBuilder> logger, IAccessTokenProvider accessTokenProvider = null)
    {
        _loggerProvider = loggerProvider;
        _configuration = configuration;
        _clientOptions = signalRClientOptions;
        _logger = logger;
        _accessTokenProvider = accessTokenProvider;
    }

    protected readonly ILoggerProvider _loggerProvider;
    protected readonly IConfiguration _configuration;
    protected readonly SignalRClientOptions _clientOptions;
    protected readonly ILogger<HubConnectionWrapperBuilder> _logger;
    protected readonly IAccessTokenProvider _accessTokenProvider;

    /// <summary>Validates the server certificate</summary>
    /// <param name="request">The message that was sent to the server to produce this response</param>
    /// <param name="certificate">The server certificate</param>
    /// <param name="chain">The chain that was built while validating the server certificate</param>
    /// <param name="sslPolicyErrors">The errors encountered while validating the server certificate</param>
    private bool ServerCertificateCustomValidationCallback(HttpRequestMessage request, X509Certificate2 certificate,
        X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
    {
        // Returns whatever LogAndValidate decides; a false result makes HttpClient reject the TLS
        // connection.
        return TlsDiagnostics.LogAndValidate(request, certificate, chain, sslPolicyErrors, _logger);
    }

    public virtual IHubConnectionWrapper CreateHubConnectionWrapper(Uri uri)
    {
        _logger.LogDebug("Creating HubConnectionWrapper with server timeout {ServerTimeout} and handshake timeout {HandshakeTimeout}", _clientOptions.ServerTimeout, _clientOptions.HandshakeTimeout);

        var connection = new HubConnectionBuilder()
            .WithUrl(uri, options =>
            {
                if(_accessTokenProvider != null)
                {
                    // The lambda calls GetAccessToken each time the client asks for a token,
                    // instead of capturing one value when the connection is built.
                    options.AccessTokenProvider = () => Task.FromResult(_accessTokenProvider.GetAccessToken());
                }

                options.Transports = HttpTransportType.WebSockets;

                // Only an HttpClientHandler gets the custom callback; any other handler type is
                // returned unchanged and keeps its default certificate validation.
                options.HttpMessageHandlerFactory = (HttpMessageHandler handler) =>
                {
                    if(handler is HttpClientHandler clientHandler)
                    {
                        clientHandler.ServerCertificateCustomValidationCallback = ServerCertificateCustomValidationCallback;
                    }

                    return handler;
                };
            })
            .WithServerTimeout(_clientOptions.ServerTimeout)
            .AddMessagePackProtocol(options =>
            {
                // The typeless contractless resolver serializes objects without MessagePack
                // attributes, and allowing assembly version mismatch lets types resolve when the
                // assembly versions differ.
                options.SerializerOptions = options.SerializerOptions.WithResolver(MessagePack.Resolvers.TypelessContractlessStandardResolver.Instance)
                    .WithAllowAssemblyVersionMismatch(true);
            })
            .ConfigureLogging(cb =>
            {
                cb.AddProvider(_loggerProvider);                
                // Trace is the floor here, so every level is passed on to both the injected
                // provider and the console.
                cb.SetMinimumLevel(LogLevel.Trace);

                cb.AddSimpleConsole(x =>
                {
                    x.IncludeScopes = true;
                });
            })
            .Build();

        // HandshakeTimeout is set on the built connection, not the builder, and applies to
        // handshakes done by later starts.
        connection.HandshakeTimeout = _clientOptions.HandshakeTimeout;

        return new HubConnectionWrapper(connection);
    }

    /// <summary>
    /// Unlike the Uri overload, this one is not virtual and takes the address as a string for
    /// WithUrl to parse.
    /// </summary>
    public IHubConnectionWrapper CreateHubConnectionWrapper(string uri, Action<HttpConnectionOptions> connectionOptionsConfigure)
    {
        _logger.LogDebug("Creating HubConnectionWrapper with server timeout {ServerTimeout} and handshake timeout {HandshakeTimeout}", _clientOptions.ServerTimeout, _clientOptions.HandshakeTimeout);

        var connection = new HubConnectionBuilder()
            .WithUrl(uri, options =>
            {
                // The caller's delegate runs first, so any HttpMessageHandlerFactory it sets is
                // replaced by the one assigned next.
                connectionOptionsConfigure(options);

                options.HttpMessageHandlerFactory = (HttpMessageHandler handler) =>
                {
                    if(handler is HttpClientHandler clientHandler)
                    {
                        clientHandler.ServerCertificateCustomValidationCallback = ServerCertificateCustomValidationCallback;
                    }

                    return handler;
                };
            })
            .WithServerTimeout(_clientOptions.ServerTimeout)
            .AddMessagePackProtocol(options =>
            {
                options.SerializerOptions = options.SerializerOptions.WithResolver(MessagePack.Resolvers.TypelessContractlessStandardResolver.Instance)
                    .WithAllowAssemblyVersionMismatch(true);
            })
            .ConfigureLogging(cb =>
            {
                cb.AddProvider(_loggerProvider);                
                cb.SetMinimumLevel(LogLevel.Trace);

                cb.AddSimpleConsole(x =>
                {
                    x.IncludeScopes = true;
                });
            })
            .Build();

        connection.HandshakeTimeout = _clientOptions.HandshakeTimeout;

        return new HubConnectionWrapper(connection);
    }
}
