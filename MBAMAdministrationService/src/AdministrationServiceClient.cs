using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace MBAMAdministrationService
{
    /// <summary>
    /// WCF client of the MBAM Administration service. The parameterless constructor takes the endpoint
    /// "MBAMAdministrationService.IAdministrationService" from the application's configuration.
    /// </summary>
    [GeneratedCode("dotnet-svcutil", "1.0.0.0")]
    public partial class AdministrationServiceClient : ClientBase<IAdministrationService>, IAdministrationService
    {
        public AdministrationServiceClient()
        {
        }

        public AdministrationServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public Task<GetRecoveryKeyIdsResponse> GetRecoveryKeyIdsAsync(GetRecoveryKeyIdsRequest request)
        {
            return Channel.GetRecoveryKeyIdsAsync(request);
        }

        public Task<GetRecoveryKeyIdsForUserResponse> GetRecoveryKeyIdsForUserAsync(GetRecoveryKeyIdsForUserRequest request)
        {
            return Channel.GetRecoveryKeyIdsForUserAsync(request);
        }

        public Task<GetTpmHashResponse> GetTpmHashAsync(GetTpmHashRequest request)
        {
            return Channel.GetTpmHashAsync(request);
        }

        public Task<GetTpmHashForUserResponse> GetTpmHashForUserAsync(GetTpmHashForUserRequest request)
        {
            return Channel.GetTpmHashForUserAsync(request);
        }

        public Task<GetRecoveryKeyResponse> GetRecoveryKeyAsync(GetRecoveryKeyRequest request)
        {
            return Channel.GetRecoveryKeyAsync(request);
        }

        public Task<GetRecoveryKeyForUserResponse> GetRecoveryKeyForUserAsync(GetRecoveryKeyForUserRequest request)
        {
            return Channel.GetRecoveryKeyForUserAsync(request);
        }

        public Task<GetTopologyResponse> GetTopologyAsync(GetTopologyRequest request)
        {
            return Channel.GetTopologyAsync(request);
        }
    }
}
