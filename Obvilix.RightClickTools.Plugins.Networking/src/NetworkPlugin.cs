/*
 * Pings one host with System.Net.NetworkInformation.Ping, copies the reply's address, reverse-DNS
 * name, status, round-trip time, buffer size and TTL into a DevicePingResult, and returns it as
 * success or failure by reply status.
 */
namespace Obvilix.RightClickTools.Plugins.Networking
{
    using Obvilix.Core.DataStructures;
    using Obvilix.Core.Plugins.Base.Abstractions;
    using Obvilix.RightClickTools.Plugins.Networking.Abstractions;
    using System;
    using System.Net;
    using System.Net.NetworkInformation;

    public class NetworkPlugin: INetworkingPlugin, IObvilixServerPluginInterface
    {
        public ObvilixResult<DevicePingResult> PingComputer(string name)
        {
            var response = new DevicePingResult();
            using (var ping = new Ping())
            {
                var result                     = ping.Send(name);
                response.ReplyFrom             = result.Address?.ToString();
                // Any lookup error, including a null address, is swallowed, so ReplyFromHostName
                // stays unset.
                try { response.ReplyFromHostName = Dns.GetHostEntry(response.ReplyFrom).HostName; } catch { }
                response.Status                = result.Status;
                response.Time                  = result.RoundtripTime;
                response.Bytes                 = result.Buffer?.Length;
                // Options can be null, leaving TTL null.
                response.TTL                   = result.Options?.Ttl;

                // A failure still carries the filled response, with the status name, such as
                // "TimedOut", as its message.
                return result.Status != IPStatus.Success ? ObvilixResult<DevicePingResult>.Failure(response, null, result.Status.ToString()) : ObvilixResult<DevicePingResult>.Success(response);
            }
        }
    }
}
