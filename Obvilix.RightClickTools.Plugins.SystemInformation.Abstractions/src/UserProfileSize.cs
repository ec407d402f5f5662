/*
 * Gives a profile's size in raw bytes as a double, with no formatted text, together with the user
 * name and the profile path.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class UserProfileSize : IObvilixPluginResult
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public double SizeInBytes { get; set; }

        [DataMember]
        public string ProfilePath { get; set; }
    }
}
