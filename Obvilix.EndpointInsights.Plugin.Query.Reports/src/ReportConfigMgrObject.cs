/*
 * Adapts report parameter values to the IConfigMgrObject shape by storing every property in the
 * Parameters dictionary under a string key. Getters read from that dictionary and fall back to
 * null or an empty string, so an object built from a dictionary alone still answers every
 * property. The isDevice flag only decides which key the Name setter writes.
 */
using Obvilix.Core.Plugins.Base.GlobalResources;
using System.Collections.Generic;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    public class ReportConfigMgrObject : Obvilix.Core.ConsoleExtension.Shared.IConfigMgrObject
    {
        private bool _isDevice = true;
        public ReportConfigMgrObject(bool isDevice = true)
        {
            _isDevice = isDevice;
        }

        public uint? ResourceID {
            get {
                uint resourceId;
                // The stored value is turned into a string and parsed, so a stored "42" or 42 both
                // yield 42, while a missing key, non-numeric text or a negative number yields
                // null.
                if (Parameters.TryGetValue(GlobalResources.ResourceID, out var value) && uint.TryParse(value.ToString(), out resourceId))
                {
                    return resourceId;
                }
    
                return null;
            }
            set {
                Parameters["ResourceID"] = value;
            }
        }

        public string Name {
            get {
                // The computer name takes precedence over the user name when both keys exist,
                // whatever isDevice is.
                if (Parameters.TryGetValue(GlobalResources.ComputerName, out var value) || Parameters.TryGetValue(GlobalResources.UserName, out value))
                {
                    return value.ToString();
                }
                return string.Empty;
            }
            set {
                if(_isDevice)
                {
                    Parameters["ComputerName"] = value;
                }
                else
                {
                    Parameters["UserName"] = value;
                }
            }
        }

        public string IpAddress
        {
            get
            {
                if (Parameters.TryGetValue("IPAddress", out var value))
                {
                    return value.ToString();
                }

                return string.Empty;
            }
            set
            {
                Parameters["IPAddress"] = value;
            }
        }

        public string Domain
        {
            get
            {
                if (Parameters.TryGetValue("Domain", out var value))
                {
                    return value.ToString();
                }
                return string.Empty;
            }
            set
            {
                Parameters["Domain"] = value;
            }
        }

        public IDictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
    }
}
