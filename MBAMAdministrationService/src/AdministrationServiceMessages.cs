using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MBAMAdministrationService
{
    // Message and data contracts of IAdministrationService. Body members are those the callers set or read.

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class MaltaCommunicationFault
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name = "EmptyRequestorInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class EmptyRequestorInfoFault
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name = "InvalidKeyIdFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class InvalidKeyIdFault
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name = "InvalidUserInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class InvalidUserInfoFault
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name = "InvalidOwnershipFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class InvalidOwnershipFault
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name = "InvalidMachineInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class InvalidMachineInfoFault
    {
    }

    /// <summary>A recovery key as GetRecoveryKey returns it.</summary>
    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class RecoveryKeyInfo
    {
        [DataMember]
        public DateTime LastUpdateTime { get; set; }

        [DataMember]
        public string MachineDomainName { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string RecoveryKey { get; set; }

        [DataMember]
        public string RecoveryKeyId { get; set; }

        [DataMember]
        public string VolumeGuid { get; set; }
    }

    /// <summary>A TPM owner password hash as GetTpmHash / GetTpmHashForUser return it.</summary>
    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
    public class TpmHashInfo
    {
        [DataMember]
        public DateTime LastUpdateTime { get; set; }

        [DataMember]
        public string TpmPasswordHash { get; set; }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKeyIds", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyIdsRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKeyIdsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyIdsResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKeyIdsForUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyIdsForUserRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKeyIdsForUserResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyIdsForUserResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetTpmHash", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTpmHashRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string machineDomainName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string machineName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string reasonCode;
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetTpmHashResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTpmHashResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public TpmHashInfo GetTpmHashResult;
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetTpmHashForUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTpmHashForUserRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string machineDomainName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string machineName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string reasonCode;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string userDomainName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string userName;
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetTpmHashForUserResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTpmHashForUserResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public TpmHashInfo GetTpmHashForUserResult;
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKey", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string recoveryKeyId;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string reasonCode;
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKeyResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public RecoveryKeyInfo GetRecoveryKeyResult;
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKeyForUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyForUserRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetRecoveryKeyForUserResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetRecoveryKeyForUserResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetTopology", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTopologyRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [MessageContract(WrapperName = "GetTopologyResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTopologyResponse
    {
    }
}
