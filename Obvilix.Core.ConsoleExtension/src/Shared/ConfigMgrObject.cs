/*
 * Mutable holder for one resource: an optional numeric resource ID, a name, an IP address, a
 * domain and a free-form parameter dictionary, every value null until a caller assigns it.
 */
using System.Collections.Generic;

#pragma warning disable CA1716
namespace Obvilix.Core.ConsoleExtension.Shared
{
    public class ConfigMgrObject
        : IConfigMgrObject
    {
        /// <inheritdoc />
        public uint? ResourceID { get; set; } = null;

        /// <inheritdoc />
        public string Name { get; set; } = null;

        /// <inheritdoc />
        public string IpAddress { get; set; } = null;

        /// <inheritdoc />
        public string Domain { get; set; } = null;

        /// <inheritdoc />
        public IDictionary<string, object> Parameters { get; set; } = null;
    }

}
