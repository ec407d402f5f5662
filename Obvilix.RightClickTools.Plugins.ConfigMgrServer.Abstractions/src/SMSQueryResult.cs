using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// One row of a ConfigMgr query, as column name and value pairs.
    /// </summary>
    [DataContract]
    public class SMSQueryResult : Obvilix.Core.DataStructures.DictionaryResult, IObvilixPluginResult
    {
    }
}
