/*
 * Generic wrapper that maps the OData JSON envelope keys onto Context, Count and a typed Value.
 */
using Newtonsoft.Json;

namespace Obvilix.PrivilegeManager.Dto
{
    public class ODataResponse<T>
    {
        [JsonProperty("@odata.context")]
        public string Context { get; set; }
        [JsonProperty("@odata.count")]
        public int Count { get; set; }
        [JsonProperty("value")]
        public T Value { get; set; }
    }
}
