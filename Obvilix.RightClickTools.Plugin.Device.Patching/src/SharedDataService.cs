using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using System;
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
        /// The inventory's programs, each matched against the catalog (AppCatalog.GetApplications) by publisher and
        /// by the catalog name within the program's name; the catalog is read on the first call only.
        /// </summary>
        public async Task<IList<RationalizedApp>> CallGetRationalizedAppsAsync(IEnumerable<ARPData> arpData)
        {
            await _lock.WaitAsync();
            try
            {
                if (_rationalizedApps == null)
                {
                    var catalog = (await _clientFactory.CreateClient().RunActionWithMultipleResults<AppCatalogEntry>("AppCatalog", Actions.GetApplications,
                        new List<Dictionary<string, object>> { new Dictionary<string, object> { { Parameters.AppCatalogServer, "" } } })).ToList();
                    _rationalizedApps = arpData.Select(a => new RationalizedApp
                    {
                        ProductCode = a.ProdID,
                        Name = a.DisplayName,
                        Publisher = a.Publisher,
                        IsMatched = catalog.Any(c => string.Equals(c.Publisher, a.Publisher, StringComparison.OrdinalIgnoreCase)
                                                     && a.DisplayName?.IndexOf(c.Name, StringComparison.OrdinalIgnoreCase) >= 0)
                    }).ToList();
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
