namespace CMApplicationViewService {
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// The Application Catalog web service (ApplicationViewService.asmx on the Application Catalog website point):
    /// the two operations the ConfigMgrServer plug-in calls.
    /// </summary>
    [ServiceContract(Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website", ConfigurationName="CMApplicationViewService.ApplicationViewServiceSoap")]
    public interface ApplicationViewServiceSoap {

        [OperationContract(Action="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website/GetFilteredApplications", ReplyAction="*")]
        GetFilteredApplicationsResponse GetFilteredApplications(GetFilteredApplicationsRequest request);

        [OperationContract(Action="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website/InstallApplication", ReplyAction="*")]
        InstallationInformation InstallApplication(string applicationID, string deviceID, string reserved);
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetFilteredApplicationsResponse {

        [MessageBodyMember(Name="GetFilteredApplicationsResponse", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website", Order=0)]
        public GetFilteredApplicationsResponseBody Body;
    }

    [System.Runtime.Serialization.DataContract(Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website")]
    public partial class GetFilteredApplicationsResponseBody {

        [System.Runtime.Serialization.DataMember(Order=0)]
        public List<AppDetailView> GetFilteredApplicationsResult;
    }
}
