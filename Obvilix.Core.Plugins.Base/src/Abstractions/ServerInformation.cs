using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.Plugins.Base.Abstractions;

[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Mobile_Tools_Enterprise___Server")]
public class ServerInformation
{
    /// <summary>
    /// License status for the server
    /// </summary>
    [DataMember] public IEnumerable<ObvilixLicenseTypeStatus> LicenseStatus { get; set; }

    /// <summary>
    /// Current version of the server
    /// </summary>
    [DataMember] public Version Version { get; set; }
}
