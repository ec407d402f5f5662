// Stand-in for the MBAM Administration and Monitoring web service (AdministrationService.svc; contract
// MBAMAdministrationService.IAdministrationService, MBAMAdministrationService). The real service is a server that cannot be had here: this
// is a small HttpListener on 127.0.0.1 that answers the SOAP 1.1 requests (BasicHttpBinding) of the operations the
// MBAM plug-ins call - GetTopology (Obvilix.Core.Plugins.MBAM connection test), GetRecoveryKey, GetTpmHash and GetTpmHashForUser (Obvilix.RightClickTools.Plugins.MBAM) -
// from the recovery keys and TPM owner hashes it holds, with the service's faults for what it does not hold.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Obvilix.Stubs.MbamAdministrationService
{
    /// <summary>A BitLocker recovery key of a volume, as the service keeps it.</summary>
    public class RecoveryKeyRecord
    {
        public string RecoveryKeyId { get; set; }
        public string RecoveryKey { get; set; }
        public string VolumeGuid { get; set; }
        public string MachineName { get; set; }
        public string MachineDomainName { get; set; }
        public DateTime LastUpdateTime { get; set; }
    }

    /// <summary>The TPM owner password hash of a machine, and the users recorded as the machine's owners.</summary>
    public class TpmHashRecord
    {
        public string MachineName { get; set; }
        public string MachineDomainName { get; set; }
        public string TpmPasswordHash { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public List<string> Owners { get; } = new List<string>();
    }

    /// <summary>
    /// Serves on <see cref="ServiceUri"/> (an MBAM service connection's MbamAdministrationUri). Every request is kept in
    /// <see cref="Requests"/> (operation and reason code), as the real service audits recovery requests.
    /// </summary>
    public sealed class MbamAdministrationServiceStandIn : IDisposable
    {
        private const string ServiceNamespace = "http://tempuri.org/";
        private const string DataNamespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();

        public MbamAdministrationServiceStandIn(int port = 0)
        {
            if (port == 0)
            {
                var socket = new TcpListener(IPAddress.Loopback, 0);
                socket.Start();
                port = ((IPEndPoint)socket.LocalEndpoint).Port;
                socket.Stop();
            }

            ServiceUri = new Uri($"http://127.0.0.1:{port}/MBAMAdministrationService/AdministrationService.svc");
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/MBAMAdministrationService/");
            _listener.Start();
            Task.Run(Serve);
        }

        public Uri ServiceUri { get; }

        public List<RecoveryKeyRecord> RecoveryKeys { get; } = new List<RecoveryKeyRecord>();

        public List<TpmHashRecord> TpmHashes { get; } = new List<TpmHashRecord>();

        public List<(string Operation, string ReasonCode)> Requests { get; } = new List<(string, string)>();

        public void Dispose()
        {
            _listener.Close();
        }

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
                catch (HttpListenerException)
                {
                    return;
                }

                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement body;
            int status = 200;
            try
            {
                XDocument request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = XDocument.Load(reader);
                }

                var operation = request.Root?.Element(Soap + "Body")?.Elements().FirstOrDefault()
                                ?? throw new InvalidDataException("The request has no SOAP body.");
                body = Dispatch(operation);
            }
            catch (ServiceFault fault)
            {
                status = 500;
                body = fault.ToSoapFault();
            }
            catch (Exception e)
            {
                status = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message));
            }

            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", body));
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private XElement Dispatch(XElement operation)
        {
            string Value(string name) => operation.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
            var name = operation.Name.LocalName;

            lock (_lock)
            {
                Requests.Add((name, Value("reasonCode")));

                switch (name)
                {
                    case "GetTopology":
                        return Response(name);
                    case "GetRecoveryKey":
                        return Response(name, RecoveryKeyResult(FindRecoveryKey(Value("recoveryKeyId"))));
                    case "GetTpmHash":
                        return Response(name, TpmHashResult(FindTpmHash(Value("machineName"), Value("machineDomainName"))));
                    case "GetTpmHashForUser":
                        var tpm = FindTpmHash(Value("machineName"), Value("machineDomainName"));
                        var user = Value("userName");
                        if (string.IsNullOrWhiteSpace(user))
                        {
                            throw new ServiceFault(name, "InvalidUserInfoFault", "The user is not given.");
                        }

                        var owner = string.IsNullOrWhiteSpace(Value("userDomainName")) ? user : Value("userDomainName") + "\\" + user;
                        if (!tpm.Owners.Any(o => string.Equals(o, owner, StringComparison.OrdinalIgnoreCase)))
                        {
                            throw new ServiceFault(name, "InvalidOwnershipFault", $"{owner} does not own {tpm.MachineName}.");
                        }

                        return Response(name, TpmHashResult(tpm));
                    default:
                        throw new InvalidDataException($"The operation {name} is not served here.");
                }

                RecoveryKeyRecord FindRecoveryKey(string keyId)
                {
                    // A key is asked for by its full ID or by the first eight characters that the user reads off the
                    // BitLocker recovery screen.
                    var matches = string.IsNullOrWhiteSpace(keyId) || keyId.Trim().Length < 8
                        ? new List<RecoveryKeyRecord>()
                        : RecoveryKeys.Where(k => k.RecoveryKeyId.StartsWith(keyId.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
                    if (matches.Count != 1)
                    {
                        throw new ServiceFault(name, "InvalidKeyIdFault", $"No single recovery key has the ID {keyId}.");
                    }

                    return matches[0];
                }

                TpmHashRecord FindTpmHash(string machine, string domain)
                {
                    return TpmHashes.FirstOrDefault(t => string.Equals(t.MachineName, machine, StringComparison.OrdinalIgnoreCase)
                                                         && string.Equals(t.MachineDomainName, domain, StringComparison.OrdinalIgnoreCase))
                           ?? throw new ServiceFault(name, "InvalidMachineInfoFault", $"No TPM hash is held for {domain}\\{machine}.");
                }
            }
        }

        private static XElement Response(string operation, XElement result = null)
        {
            XNamespace ns = ServiceNamespace;
            return new XElement(ns + (operation + "Response"), result == null ? null : new XElement(ns + (operation + "Result"), result.Elements()));
        }

        /// <summary>The members of a data contract, in the order the serializer writes them (alphabetical).</summary>
        private static XElement DataContract(params (string Name, object Value)[] members)
        {
            XNamespace a = DataNamespace;
            return new XElement("Result", members.OrderBy(m => m.Name, StringComparer.Ordinal).Select(m => new XElement(a + m.Name,
                m.Value is DateTime time ? time.ToString("o", CultureInfo.InvariantCulture) : m.Value)));
        }

        private static XElement RecoveryKeyResult(RecoveryKeyRecord key) => DataContract(
            ("LastUpdateTime", key.LastUpdateTime), ("MachineDomainName", key.MachineDomainName), ("MachineName", key.MachineName),
            ("RecoveryKey", key.RecoveryKey), ("RecoveryKeyId", key.RecoveryKeyId), ("VolumeGuid", key.VolumeGuid));

        private static XElement TpmHashResult(TpmHashRecord tpm) => DataContract(
            ("LastUpdateTime", tpm.LastUpdateTime), ("TpmPasswordHash", tpm.TpmPasswordHash));

        /// <summary>A fault the service declares for the operation (FaultContract of IAdministrationService).</summary>
        private sealed class ServiceFault : Exception
        {
            private readonly string _operation;
            private readonly string _faultName;

            public ServiceFault(string operation, string faultName, string message) : base(message)
            {
                _operation = operation;
                _faultName = faultName;
            }

            public XElement ToSoapFault()
            {
                XNamespace a = DataNamespace;
                return new XElement(Soap + "Fault",
                    new XElement("faultcode", "s:Client"),
                    new XElement("faultstring", Message),
                    new XElement("detail", new XElement(a + _faultName)));
            }
        }
    }
}
