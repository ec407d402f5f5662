/*
 * Wraps the recovery key text returned by IMicrosoftGraphBitlocker.GetBitlockerRecoveryKey; the
 * key is its only member and is marked Sensitive.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [DataContract]
    public class BitlockerKey
    {
        [DataMember]
        [Sensitive]
        public string Key { get; set; }
    }
}
