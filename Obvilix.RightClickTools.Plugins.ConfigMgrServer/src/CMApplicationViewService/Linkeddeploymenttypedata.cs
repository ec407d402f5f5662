namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinkedDeploymentTypeData", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/" +
        "Website")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeepLinkDeploymentTypeData))]
    public partial class LinkedDeploymentTypeData : DeploymentTypeData {
        
        private string DownloadUriField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DownloadUri {
            get {
                return this.DownloadUriField;
            }
            set {
                this.DownloadUriField = value;
            }
        }
    }
}
