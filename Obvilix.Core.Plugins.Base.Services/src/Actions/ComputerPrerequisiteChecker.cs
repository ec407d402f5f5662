using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Settings;

namespace Obvilix.Core.Plugins.Base.Services.Actions
{
    internal class ComputerPrerequisiteChecker : IComputerPrerequisiteChecker
    {
        private readonly IReadOnlyPluginSettingProvider _settingProvider;

        private readonly IObvilixCimSessionProvider _sessionProvider;

        public ComputerPrerequisiteChecker(IReadOnlyPluginSettingProvider settingProvider, IObvilixCimSessionProvider sessionProvider)
        {
            _settingProvider = settingProvider;
            _sessionProvider = sessionProvider;
        }

        public async Task CheckComputerPrerequisites(string computerName)
        {
            bool checkForName = await _settingProvider.VerifyComputerNameViaWmi();
            bool pingHost = await _settingProvider.PingComputerBeforeRunningTools();
            bool checkForReverseLookup = await _settingProvider.DnsReverseLookup();

            if (string.IsNullOrEmpty(computerName) || computerName.ToLower() == "localhost" || computerName.ToLower() == "." || computerName.ToLower() == "127.0.0.1" || Environment.MachineName.Equals(computerName.Split('.').First(), StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            if (pingHost)
            {
                using (var pingSender = new Ping())
                {
                    PingReply reply = null;

                    try
                    {
                        reply = pingSender.Send(computerName);
                    }
                    catch
                    {
                        throw new ComputerNotOnException("Computer Is Not On");
                    }

                    if (reply.Status != IPStatus.Success)
                    {
                        throw new ComputerNotOnException("Computer Is Not On");
                    }
                }
            }

            var name = computerName;
            if (!string.IsNullOrEmpty(name))
            {
                name = name.Split('.')[0];
            }

            if (checkForReverseLookup)
            {
                using (var pingSenderRl = new Ping())
                {
                    var reply = pingSenderRl.Send(computerName);
                    var rnRl = System.Net.Dns.GetHostEntry(reply.Address);
                    var rnRlString = rnRl.HostName.Split('.')[0];
                    if (rnRlString.ToLower() != name.ToLower())
                    {
                        throw new NameMismatchException("DNS reverse lookup came back with different computer name");
                    }
                }
            }

            if (checkForName)
            {
                if(computerName.ToLower() == "localhost")
                {
                    return;
                }
                //Specify the root/cimv2 namespace for WMI queries
                IObvilixCimSession session = _sessionProvider.GetSession(computerName, "root\\cimv2");

                //Specify the Win32_ComputerSystem class for the query
                const string WQL = "select * from Win32_ComputerSystem";
                foreach (IObvilixCimInstance computerInfo in session.QueryInstances(WQL))
                {
                    if (computerInfo["Name"]?.Value?.ToString()?.ToLower() != name?.ToLower())
                    {
                        throw new NameMismatchException(computerInfo["Name"].Value?.ToString() + " did not match expected name " + name);
                    }
                }
            }
        }
    }
}
