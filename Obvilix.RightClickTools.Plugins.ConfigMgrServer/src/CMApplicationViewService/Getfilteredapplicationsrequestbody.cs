namespace CMApplicationViewService {
    using System.Runtime.Serialization;

    /// <summary>
    /// Body of the Application Catalog's GetFilteredApplications call: the page of applications deployed to the caller,
    /// for the platform the client reports.
    /// </summary>
    [DataContract(Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website")]
    public partial class GetFilteredApplicationsRequestBody {

        [DataMember(Order=0)]
        public string sortBy;

        [DataMember(Order=1)]
        public string filterByProperty;

        [DataMember(Order=2)]
        public string filterValue;

        [DataMember(Order=3)]
        public int start;

        [DataMember(Order=4)]
        public int count;

        [DataMember(Order=5)]
        public bool includeIcons;

        [DataMember(Order=6)]
        public string applicationsType;

        [DataMember(Order=7)]
        public PlatformInformation platformInfo;

        public GetFilteredApplicationsRequestBody() {
        }
    }
}
