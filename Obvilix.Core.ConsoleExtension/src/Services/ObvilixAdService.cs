/*
 * Picks one promotional link, weighted at random, from an ad list fetched over HTTP and held in
 * ObvilixAdCache. GetObvilixAd fills the cache on first use through UpdateObvilixAds, which also
 * writes an XML copy of the list to a file under TEMP. It then draws a number with
 * GetSelectedWeight and walks the cached ads, adding up weights until the running total passes the
 * draw. A failed fetch, an empty list, no match, or a link whose host is outside the allowed
 * domains all give a fixed default link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Obvilix.Core.ConsoleExtension.Services
{
    internal interface IObvilixAdService
    {
        Task<ObvilixAd> GetObvilixAd();
    }

    internal class ObvilixAdService : IObvilixAdService
    {
        public ObvilixAdService(ObvilixAdCache cache, ILogger<ObvilixAdService> logger)
        {
            _cache = cache;
            _logger = logger;
        }

        public async Task<ObvilixAd> GetObvilixAd()
        {
            if (_cache.IsPopulated() == false)
            {
                // When the fetch gives null or an empty list, the cache stays unpopulated, so the
                // next call downloads again.
                var ads = await UpdateObvilixAds();

                if (ads == null || ads.Count == 0)
                {
                    return new ObvilixAd
                    {
                        NavigateText = "By Obvilix Software",
                        NavigateUri = "https://www.vendor.example"
                    };
                }

                _cache.Populate(ads);
            }

            var cachedAds = _cache.GetAds();

            var totalWeight = cachedAds.Aggregate(0UL, (a, c) => a + c.Weight);

            var minimumWeight = cachedAds.Min(x => x.Weight);

            _logger.LogDebug("GetObvilixAd() - using Min Weight: {minimumWeight}; Total Weight: {totalWeight}",
                minimumWeight, totalWeight);

            // Example: weights 10, 30 and 60 give a total of 100 and a minimum of 10, so the draw
            // falls between 10 and 99.
            var selectedWeight = GetSelectedWeight(totalWeight, minimumWeight);

            ulong currentWeight = 0;

            _logger.LogDebug("GetObvilixAd() - Selected Weight: {selectedWeight}; Total Weight: {totalWeight}",
                selectedWeight, totalWeight);

            // Example with weights 10, 30, 60 and a draw of 35: 0+10 is not above 35, so the
            // running total becomes 10; 10+30=40 is above 35, so the second ad is chosen. A draw
            // of 0 picks the first ad with a nonzero weight.
            var ad = cachedAds.FirstOrDefault(e =>
            {
                _logger.LogDebug(
                    "GetObvilixAd() - Inside Linq Expression: Current Weight: {currentWeight}; Selected Weight: {selectedWeight}; Current Item Weight: {itemWeight}",
                    currentWeight, selectedWeight, e.Weight);
                if (currentWeight + e.Weight > selectedWeight) return true;

                currentWeight += e.Weight;

                return false;
            });

            // Null when no running sum exceeds the draw, for example when every weight is zero and
            // the draw is 0.
            if (ad == null)
            {
                _logger.LogDebug("GetObvilixAd() - Not found, returning default");
                return new ObvilixAd
                {
                    NavigateText = "By Obvilix Software",
                    NavigateUri = "https://www.vendor.example"
                };
            }

            // A relative or malformed NavigateUri makes this constructor throw UriFormatException,
            // which is not caught here.
            var uri = new Uri(ad.NavigateUri);
            _logger.LogDebug("GetObvilixAd() - Found URI: {URI}", ad.NavigateUri);

            // Passes only the host vendor.example or hosts ending in .vendor.example or
            // .youtube.com, compared in lower case.
            if (!uri.Host.ToLower().EndsWith(".vendor.example") &&
                uri.Host.ToLower() != "vendor.example" &&
                !uri.Host.ToLower().EndsWith(".youtube.com"))
            {
                _logger.LogDebug("GetObvilixAd() - Invalid URI, replacing with vendor.example");

                return new ObvilixAd
                {
                    NavigateText = "By Obvilix Software",
                    NavigateUri = "https://www.vendor.example"
                };
            }

            return ad;
        }

        /// <summary>
        /// Turns eight random bytes into a 64-bit value and maps it into the range from minimum to
        /// total minus one. When total equals minimum, as with a single ad, the result is 0.
        /// </summary>
        private static ulong GetSelectedWeight(ulong totalWeight, ulong minimumWeight)
        {
            var r = new Random();
            var buf = new byte[8];
            r.NextBytes(buf);
            var rand = BitConverter.ToUInt64(buf, 0);
            UInt64 selectedWeight = 0;
            if (totalWeight - minimumWeight > 0) selectedWeight = rand % (totalWeight - minimumWeight) + minimumWeight;

            return selectedWeight;
        }

        /// <summary>
        /// Computed once at type initialization from the TEMP environment variable. The same static
        /// string is the lock object for every read and write of the file.
        /// </summary>
        private static readonly string _tempFilename =
            System.IO.Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "ObvilixAds.xml");

        private List<ObvilixAd> LoadAdsFromFile()
        {
            lock (_tempFilename)
            {
                try
                {
                    var ads = new List<ObvilixAd>();

                    if (System.IO.File.Exists(_tempFilename))
                        ads = Deserialize(System.IO.File.ReadAllText(_tempFilename));

                    return ads;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "LoadAdsFromFile()");
                }

                return null;
            }
        }

        /// <summary>
        /// Any exception, including a non-success status raised by EnsureSuccessStatusCode, is
        /// logged and turned into null.
        /// </summary>
        private async Task<List<ObvilixAd>> UpdateObvilixAds()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var response = await client.GetAsync("https://releases.vendor.example/ads");

                    response.EnsureSuccessStatusCode();

                    var adassembly = JsonConvert.DeserializeObject<List<ObvilixAd>>(await response.Content.ReadAsStringAsync());

                    lock (_tempFilename)
                    {
                        System.IO.File.WriteAllText(_tempFilename, Serialize(adassembly));
                    }

                    return adassembly;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "UpdateObvilixAds()");
            }

            return null;
        }

        /// <summary>
        /// Serializes into memory, rewinds the stream and reads it back, giving the XML text that
        /// is stored in the temp file.
        /// </summary>
        private string Serialize(List<ObvilixAd> obj)
        {
            var xml = "";

            using (var stream = new System.IO.MemoryStream())
            using (var reader = new System.IO.StreamReader(stream))
            {
                var serializer = new DataContractSerializer(obj.GetType());
                serializer.WriteObject(stream, obj);
                stream.Position = 0;
                xml = reader.ReadToEnd();
            }

            return xml;
        }

        /// <summary>
        /// A null or empty string returns null without parsing. Otherwise the text is encoded as
        /// UTF-8 and read back, giving null if the root is not a List of ObvilixAd.
        /// </summary>
        private List<ObvilixAd> Deserialize(string xml)
        {
            List<ObvilixAd> ads = null;

            if (string.IsNullOrEmpty(xml) == false)
                using (System.IO.Stream stream = new System.IO.MemoryStream())
                {
                    var data = System.Text.Encoding.UTF8.GetBytes(xml);
                    stream.Write(data, 0, data.Length);
                    stream.Position = 0;
                    var deserializer = new DataContractSerializer(typeof(List<ObvilixAd>));
                    ads = deserializer.ReadObject(stream) as List<ObvilixAd>;
                }
            
            return ads;
        }

        private readonly ObvilixAdCache _cache;
        private readonly ILogger<ObvilixAdService> _logger;
    }

    public class ObvilixAd
    {
        public string NavigateUri { get; set; }

        public string NavigateText { get; set; }

        /// <summary>
        /// An ad with weight zero is never chosen by the walk in GetObvilixAd, because adding zero
        /// cannot push the running total past the draw.
        /// </summary>
        public UInt64 Weight { get; set; }
    }
}
