// Stand-in for the ConfigMgr messaging SDK (Microsoft.ConfigurationManagement.Messaging.Messages.Server): a
// discovery data record (DDR) written as a file into a site's discovery inbox. Written from its caller in Obvilix.EndpointInsights.Plugins.ConfigMgrServer
// (ConfigMgrDDR.CreateWarrantyDDR); only the members it uses.
// The stand-in keeps the record and writes it as plain text (one line per property); this is not the file format
// the site server reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.ConfigurationManagement.Messaging.Framework;

namespace Microsoft.ConfigurationManagement.Messaging.Messages.Server
{
    public class DiscoveryDataRecordFile
    {
        private readonly List<Property> _properties = new List<Property>();

        /// <param name="agentName">Name of the discovery source that writes the record.</param>
        public DiscoveryDataRecordFile(string agentName)
        {
            AgentName = agentName;
        }

        public string AgentName { get; }

        public string SiteCode { get; set; }

        /// <summary>The resource architecture (class) the record describes.</summary>
        public string Architecture { get; set; }

        /// <summary>Adds a string property; <paramref name="maxLength"/> is the property's declared size, written with it.</summary>
        public void AddStringProperty(string name, DdmDiscoveryFlags flags, int maxLength, string value)
        {
            _properties.Add(new Property(name, flags, maxLength, value));
        }

        /// <summary>Writes the record under a new random file name into <paramref name="directory"/> and returns that name.</summary>
        public string SerializeToFile(string directory)
        {
            var fileName = Path.GetRandomFileName().Replace(".", string.Empty) + ".DDR";
            var text = new StringBuilder();
            text.AppendLine($"Agent: {AgentName}");
            text.AppendLine($"SiteCode: {SiteCode}");
            text.AppendLine($"Architecture: {Architecture}");
            foreach (var property in _properties)
            {
                text.AppendLine($"{property.Name} [{property.Flags}, {property.MaxLength}]: {property.Value}");
            }

            File.WriteAllText(Path.Combine(directory, fileName), text.ToString());
            return fileName;
        }

        private sealed class Property
        {
            public Property(string name, DdmDiscoveryFlags flags, int maxLength, string value)
            {
                Name = name;
                Flags = flags;
                MaxLength = maxLength;
                Value = value;
            }

            public string Name { get; }
            public DdmDiscoveryFlags Flags { get; }
            public int MaxLength { get; }
            public string Value { get; }
        }
    }
}
