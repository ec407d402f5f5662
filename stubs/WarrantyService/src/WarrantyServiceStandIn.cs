// Stand-in for the vendor's warranty web service (Obvilix.EndpointInsights.Plugins.ConfigMgrServer ConfigMgrPlugin.SendWarrantyInfo posts one device as JSON to
// Warranty.sURL and reads a warranty record back). The real service looks devices up in the makers' warranty data,
// which cannot be had here: this HttpListener on 127.0.0.1 answers each device from what it is sent. The serial
// number is the first one given (BIOS, baseboard, enclosure), the warranty starts at the BIOS release date and runs
// WarrantyYears from there. A device without a serial number or BIOS date is answered as not validated
// (DataSourceCheck over 99), as the plug-in expects of devices the service could not look up yet.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obvilix.Stubs.WarrantyService
{
    public sealed class WarrantyServiceStandIn : IDisposable
    {
        public const string Path = "/Warranty/GetWarranty";

        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentQueue<JObject> _requests = new ConcurrentQueue<JObject>();

        /// <summary>Serves on 127.0.0.1; port 0 takes a free port.</summary>
        public WarrantyServiceStandIn(int port = 0, int warrantyYears = 3)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            WarrantyYears = warrantyYears;
            ServiceUri = new Uri($"http://127.0.0.1:{port}{Path}");
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/Warranty/");
            _listener.Start();
            Task.Run(Serve);
        }

        /// <summary>The address for Warranty.sURL.</summary>
        public Uri ServiceUri { get; }

        public int WarrantyYears { get; }

        /// <summary>The devices posted, in order, as sent.</summary>
        public IReadOnlyList<JObject> Requests => _requests.ToArray();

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

                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            if (!string.Equals(context.Request.Url.AbsolutePath, Path, StringComparison.OrdinalIgnoreCase))
            {
                context.Response.StatusCode = 404;
                return;
            }
            if (context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 405;
                return;
            }

            JObject device;
            try
            {
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    device = JObject.Parse(reader.ReadToEnd());
                }
            }
            catch (JsonException)
            {
                context.Response.StatusCode = 400;
                return;
            }
            _requests.Enqueue(device);

            var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Lookup(device)));
            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        private Dictionary<string, object> Lookup(JObject device)
        {
            string Field(string name) => ((string)device[name])?.Trim();
            string First(params string[] names) => names.Select(Field).FirstOrDefault(v => !string.IsNullOrEmpty(v));

            var serial = First("BIOSSN", "BBSN", "ESN", "SerialNumber");
            var model = First("Model", "MSSysModel", "SecondModel");
            var manufacturer = Field("Manufacturer");
            var shipped = ParseDate(Field("BIOSDate"));

            var record = new Dictionary<string, object>
            {
                ["ResourceID"] = Field("ResourceID"),
                ["SerialNumber"] = serial,
                ["Manufacturer"] = manufacturer,
                ["Model"] = model,
                ["VPC"] = "0",
            };

            if (serial == null || shipped == null)
            {
                record["DataSourceCheck"] = 101;
                record["Method"] = "Failure";
                record["Line"] = serial == null ? "No serial number sent" : "No BIOS release date sent";
                return record;
            }

            var end = shipped.Value.AddYears(WarrantyYears);
            record["DataSourceCheck"] = 1;
            record["Method"] = "Success";
            record["Description"] = $"{manufacturer} {model}".Trim();
            record["HWStartDate"] = shipped.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            record["HWEndDate"] = end.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            record["HWServiceLevel"] = $"{WarrantyYears} years from BIOS release";
            record["HWStatus"] = end >= DateTime.Today ? "Active" : "Expired";
            return record;
        }

        private static DateTime? ParseDate(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // WMI datetime (20210115000000.000000+000) or a SQL datetime as text
            if (text.Length >= 8 && DateTime.TryParseExact(text.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var wmi))
            {
                return wmi;
            }
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return date.Date;
            }
            return null;
        }
    }
}
