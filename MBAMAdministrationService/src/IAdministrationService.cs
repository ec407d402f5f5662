using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using MBAMAdministrationService;

namespace MBAMAdministrationService
{
    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    [ServiceContract(ConfigurationName = "MBAMAdministrationService.IAdministrationService")]
    public interface IAdministrationService
    {
        [OperationContract(Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIds", ReplyAction = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsResponse")]
        [FaultContract(typeof(MaltaCommunicationFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsMaltaCommunicationFaultFault", Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(EmptyRequestorInfoFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsEmptyRequestorInfoFaultFault", Name = "EmptyRequestorInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidKeyIdFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsInvalidKeyIdFaultFault", Name = "InvalidKeyIdFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        Task<GetRecoveryKeyIdsResponse> GetRecoveryKeyIdsAsync(GetRecoveryKeyIdsRequest request);
        
        [OperationContract(Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsForUser", ReplyAction = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsForUserResponse")]
        [FaultContract(typeof(EmptyRequestorInfoFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsForUserEmptyRequestorInfoFaultFault", Name = "EmptyRequestorInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidUserInfoFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsForUserInvalidUserInfoFaultFault", Name = "InvalidUserInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidOwnershipFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsForUserInvalidOwnershipFaultFault", Name = "InvalidOwnershipFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidKeyIdFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsForUserInvalidKeyIdFaultFault", Name = "InvalidKeyIdFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(MaltaCommunicationFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyIdsForUserMaltaCommunicationFaultFault", Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        Task<GetRecoveryKeyIdsForUserResponse> GetRecoveryKeyIdsForUserAsync(GetRecoveryKeyIdsForUserRequest request);
        
        [OperationContract(Action = "http://tempuri.org/IAdministrationService/GetTpmHash", ReplyAction = "http://tempuri.org/IAdministrationService/GetTpmHashResponse")]
        [FaultContract(typeof(EmptyRequestorInfoFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashEmptyRequestorInfoFaultFault", Name = "EmptyRequestorInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(MaltaCommunicationFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashMaltaCommunicationFaultFault", Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidMachineInfoFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashInvalidMachineInfoFaultFault", Name = "InvalidMachineInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        Task<GetTpmHashResponse> GetTpmHashAsync(GetTpmHashRequest request);
        
        [OperationContract(Action = "http://tempuri.org/IAdministrationService/GetTpmHashForUser", ReplyAction = "http://tempuri.org/IAdministrationService/GetTpmHashForUserResponse")]
        [FaultContract(typeof(MaltaCommunicationFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashForUserMaltaCommunicationFaultFault", Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidUserInfoFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashForUserInvalidUserInfoFaultFault", Name = "InvalidUserInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(EmptyRequestorInfoFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashForUserEmptyRequestorInfoFaultFault", Name = "EmptyRequestorInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidMachineInfoFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashForUserInvalidMachineInfoFaultFault", Name = "InvalidMachineInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidOwnershipFault), Action = "http://tempuri.org/IAdministrationService/GetTpmHashForUserInvalidOwnershipFaultFault", Name = "InvalidOwnershipFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        Task<GetTpmHashForUserResponse> GetTpmHashForUserAsync(GetTpmHashForUserRequest request);
        
        [OperationContract(Action = "http://tempuri.org/IAdministrationService/GetRecoveryKey", ReplyAction = "http://tempuri.org/IAdministrationService/GetRecoveryKeyResponse")]
        [FaultContract(typeof(InvalidKeyIdFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyInvalidKeyIdFaultFault", Name = "InvalidKeyIdFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(EmptyRequestorInfoFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyEmptyRequestorInfoFaultFault", Name = "EmptyRequestorInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(MaltaCommunicationFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyMaltaCommunicationFaultFault", Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        Task<GetRecoveryKeyResponse> GetRecoveryKeyAsync(GetRecoveryKeyRequest request);
        
        [OperationContract(Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyForUser", ReplyAction = "http://tempuri.org/IAdministrationService/GetRecoveryKeyForUserResponse")]
        [FaultContract(typeof(InvalidUserInfoFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyForUserInvalidUserInfoFaultFault", Name = "InvalidUserInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(MaltaCommunicationFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyForUserMaltaCommunicationFaultFault", Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(EmptyRequestorInfoFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyForUserEmptyRequestorInfoFaultFault", Name = "EmptyRequestorInfoFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidOwnershipFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyForUserInvalidOwnershipFaultFault", Name = "InvalidOwnershipFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        [FaultContract(typeof(InvalidKeyIdFault), Action = "http://tempuri.org/IAdministrationService/GetRecoveryKeyForUserInvalidKeyIdFaultFault", Name = "InvalidKeyIdFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        Task<GetRecoveryKeyForUserResponse> GetRecoveryKeyForUserAsync(GetRecoveryKeyForUserRequest request);
        
        [OperationContract(Action = "http://tempuri.org/IAdministrationService/GetTopology", ReplyAction = "http://tempuri.org/IAdministrationService/GetTopologyResponse")]
        [FaultContract(typeof(MaltaCommunicationFault), Action = "http://tempuri.org/IAdministrationService/GetTopologyMaltaCommunicationFaultFault", Name = "MaltaCommunicationFault", Namespace = "http://schemas.datacontract.org/2004/07/Microsoft.Mbam.Server.Web")]
        Task<GetTopologyResponse> GetTopologyAsync(GetTopologyRequest request);
    }
}
