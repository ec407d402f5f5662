/*
 * Obsolete data contract that adds one serialized error message string to everything it inherits
 * from SimpleDataResult.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [Obsolete("Removed in 4.0.")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
    public class DeviceSimpleResults : SimpleDataResult
    {
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
