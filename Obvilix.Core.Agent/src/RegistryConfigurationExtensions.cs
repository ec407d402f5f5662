using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Extensions.Configuration;
using Microsoft.Win32;

namespace Obvilix.Core.Agent
{
    /// <summary>
    /// Configuration from a registry key: each value by its name, each subkey as a section ("Sub:Value"), a multi-string
    /// as an array ("Name:0", "Name:1"). A missing key gives no values when optional, else throws.
    /// </summary>
    public static class RegistryConfigurationExtensions
    {
        public static IConfigurationBuilder AddWindowsRegistry(this IConfigurationBuilder builder, string key, RegistryHive hive, bool optional)
        {
            return builder.Add(new RegistryConfigurationSource(key, hive, optional));
        }

        private sealed class RegistryConfigurationSource : IConfigurationSource
        {
            public RegistryConfigurationSource(string key, RegistryHive hive, bool optional)
            {
                Key = key;
                Hive = hive;
                Optional = optional;
            }

            public string Key { get; }
            public RegistryHive Hive { get; }
            public bool Optional { get; }

            public IConfigurationProvider Build(IConfigurationBuilder builder) => new RegistryConfigurationProvider(this);
        }

        private sealed class RegistryConfigurationProvider : ConfigurationProvider
        {
            private readonly RegistryConfigurationSource _source;

            public RegistryConfigurationProvider(RegistryConfigurationSource source)
            {
                _source = source;
            }

            public override void Load()
            {
                var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (var baseKey = RegistryKey.OpenBaseKey(_source.Hive, RegistryView.Default))
                using (var key = baseKey.OpenSubKey(_source.Key))
                {
                    if (key == null)
                    {
                        if (!_source.Optional)
                        {
                            throw new InvalidOperationException($"Registry key {_source.Hive}\\{_source.Key} not found.");
                        }
                    }
                    else
                    {
                        Read(key, string.Empty, data);
                    }
                }

                Data = data;
            }

            private static void Read(RegistryKey key, string prefix, IDictionary<string, string> data)
            {
                foreach (var name in key.GetValueNames())
                {
                    if (string.IsNullOrEmpty(name))
                    {
                        continue;
                    }

                    switch (key.GetValue(name))
                    {
                        case string[] values:
                            for (var i = 0; i < values.Length; i++)
                            {
                                data[prefix + name + ConfigurationPath.KeyDelimiter + i.ToString(CultureInfo.InvariantCulture)] = values[i];
                            }
                            break;
                        case byte[] bytes:
                            data[prefix + name] = Convert.ToBase64String(bytes);
                            break;
                        case IFormattable number:
                            data[prefix + name] = number.ToString(null, CultureInfo.InvariantCulture);
                            break;
                        case object value:
                            data[prefix + name] = value.ToString();
                            break;
                    }
                }

                foreach (var subKeyName in key.GetSubKeyNames())
                {
                    using (var subKey = key.OpenSubKey(subKeyName))
                    {
                        if (subKey != null)
                        {
                            Read(subKey, prefix + subKeyName + ConfigurationPath.KeyDelimiter, data);
                        }
                    }
                }
            }
        }
    }
}
