using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Configuration Policy
    /// </summary>
    [DataContract]
    public class SMS_ConfigurationPolicy : SMS_ConfigurationPolicyBase
    {
    }
}
