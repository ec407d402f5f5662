namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientCommunicationInformation", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareC" +
        "atalog/Website")]
    public partial class ClientCommunicationInformation {
        
        private string WebServiceFQDNField;
        
        private string WebServiceFQDNSignatureField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WebServiceFQDN {
            get {
                return this.WebServiceFQDNField;
            }
            set {
                this.WebServiceFQDNField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WebServiceFQDNSignature {
            get {
                return this.WebServiceFQDNSignatureField;
            }
            set {
                this.WebServiceFQDNSignatureField = value;
            }
        }
    }
}
