namespace CMApplicationViewService {
	using System.ServiceModel;

	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[MessageContract(IsWrapped=false)]
	public partial class GetFilteredApplicationsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFilteredApplications", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/Softwar" +
            "eCatalog/Website", Order=0)]
        public GetFilteredApplicationsRequestBody Body;

        public GetFilteredApplicationsRequest() {
        }

        public GetFilteredApplicationsRequest(GetFilteredApplicationsRequestBody Body) {
            this.Body = Body;
        }
    }
}
