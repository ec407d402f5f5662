using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.Patching
{
    /// <summary>
    /// Data the Patching tabs share, read once per window: the ConfigMgr inventory of installed programs (ARP) and
    /// the programs matched against the Right Click Tools Patching catalog.
    /// </summary>
    internal class SharedDataService
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        private IList<ARPData> _arpData;
        private IList<RationalizedApp> _rationalizedApps;

        public SharedDataService(IObvilixClientFactory clientFactory, string smsProvider, string siteCode)
        {
            _clientFactory = clientFactory;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
        }

        /// <summary>
        /// The installed-program inventory (ConfigMgrServer.GetARPData), read on the first call only.
        /// </summary>
        public async Task<IList<ARPData>> GetARPDataAsync()
        {
            await _lock.WaitAsync();
            try
            {
                if (_arpData == null)
                {
                    var arpData = await _clientFactory.CreateClient().RunActionWithMultipleResults<ARPData>("ConfigMgrServer", "GetARPData",
                        new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", _smsProvider }, { "SiteCode", _siteCode } } });
                    _arpData = arpData.ToList();
                }

                return _arpData;
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// The inventory's programs matched against the catalog (AppCatalog.GetRationalizedApps), asked for on the
        /// first call only.
        /// </summary>
        public async Task<IList<RationalizedApp>> CallGetRationalizedAppsAsync(IEnumerable<ARPData> arpData)
        {
            await _lock.WaitAsync();
            try
            {
                if (_rationalizedApps == null)
                {
                    var apps = await _clientFactory.CreateClient().RunActionWithMultipleResults<RationalizedApp>("AppCatalog", "GetRationalizedApps",
                        new List<Dictionary<string, object>> { new Dictionary<string, object> { { Parameters.AppCatalogServer, "" }, { "ARPData", arpData.ToList() } } });
                    _rationalizedApps = apps.ToList();
                }

                return _rationalizedApps;
            }
            finally
            {
                _lock.Release();
            }
        }
    }

    /// <summary>
    /// An installed program as matched against the Right Click Tools Patching catalog.
    /// </summary>
    public class RationalizedApp
    {
        public string ProductCode { get; set; }

        public string Name { get; set; }

        public string Publisher { get; set; }

        public bool IsMatched { get; set; }
    }
}
