using System;
using System.Net;
using System.Net.Sockets;

namespace Obvilix.Core.Common.Diagnostics;

/// <summary>
/// Useful test helpers for getting port availability due to random assignments on
/// integration tests.
/// </summary>
public static class NetHelpers
{
    /// <summary>
    /// Find any available port in high (over 1023) range.
    /// </summary>
    /// <returns></returns>
    public static Result<int> GetAvailablePort()
    {
        for (int port = UInt16.MaxValue; port > 0; port--)
        {
            try
            {
                using Socket tcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                tcpSocket.Bind(new IPEndPoint(IPAddress.Loopback, port));
                return Result.Ok(((IPEndPoint)tcpSocket.LocalEndPoint).Port);
            }
            catch { }
        }

        return Result.Fail<int>("Unable to find available port.");
    }
}
