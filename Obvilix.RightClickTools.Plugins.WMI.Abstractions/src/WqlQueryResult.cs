/*
 * Carries RunWqlQuery output as a string-to-object dictionary. Because values are typed object,
 * the KnownType list lets the data contract serializer handle the listed arrays and DateTime lists
 * when they appear as values.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{

    /// <summary>
    /// Represents a result read from a WQL query.
    /// </summary>
    [KnownType(typeof(string[]))]
    [KnownType(typeof(short[]))]
    [KnownType(typeof(byte[]))]
    [KnownType(typeof(int[]))]
    [KnownType(typeof(uint[]))]
    [KnownType(typeof(ushort[]))]
    [KnownType(typeof(long[]))]
    [KnownType(typeof(ulong[]))]
    [KnownType(typeof(List<DateTime>))]
    [KnownType(typeof(List<DateTime?>))]
    [DataContract]
    public class WqlQueryResult : IObvilixPluginResult
    {
        /// <summary>
        /// Starts as an empty dictionary rather than null, so values can be added straight after
        /// construction.
        /// </summary>
        [DataMember]
        public Dictionary<string, object> Results { get; set; } = new Dictionary<string, object>();
    }
}
