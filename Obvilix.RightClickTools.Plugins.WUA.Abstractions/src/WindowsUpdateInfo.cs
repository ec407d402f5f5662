/*
 * Carries one update's details back from GetUpdates as a plugin result; the DataContract and
 * DataMember attributes let DataContractSerializer serialize all five string properties.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.WUA.Abstractions
{
    [DataContract]
    public class WindowsUpdateInfo: IObvilixPluginResult
    {
        [DataMember]
        public string ArticleId { get; set; }
        [DataMember]
        public string Publisher { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string URL { get; set; }
        [DataMember]
        public string Id { get; set; }
    }
}
