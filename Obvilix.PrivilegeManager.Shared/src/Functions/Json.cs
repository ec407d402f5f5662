using System;
using Newtonsoft.Json;

namespace Obvilix.PrivilegeManager.Shared.Functions
{
    public static class Json
    {
        /// <summary>
        /// False, with value left at default, when the text is not valid JSON for T.
        /// </summary>
        public static bool TryDeserialize<T>(string json, out T value)
        {
            try
            {
                value = JsonConvert.DeserializeObject<T>(json);
                return true;
            }
            catch (Exception)
            {
                value = default;
                return false;
            }
        }
    }
}
