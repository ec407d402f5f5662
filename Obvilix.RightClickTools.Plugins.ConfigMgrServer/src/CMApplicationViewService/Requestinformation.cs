namespace CMApplicationViewService {
    using ApplicationRequestState = Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions.ApprovalState;
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestInformation", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCat" +
        "alog/Website")]
    public partial class RequestInformation {
        
        private string PolicyModelNameField;
        
        private string ApplicationIDField;
        
        private string ApplicationIDSignatureField;
        
        private string PolicyModelNameSignatureField;
        
        private string RequestGUIDField;
        
        private bool RequestAlreadyExistsField;
        
        private ApplicationRequestState CurrentStateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PolicyModelName {
            get {
                return this.PolicyModelNameField;
            }
            set {
                this.PolicyModelNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ApplicationID {
            get {
                return this.ApplicationIDField;
            }
            set {
                this.ApplicationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ApplicationIDSignature {
            get {
                return this.ApplicationIDSignatureField;
            }
            set {
                this.ApplicationIDSignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PolicyModelNameSignature {
            get {
                return this.PolicyModelNameSignatureField;
            }
            set {
                this.PolicyModelNameSignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string RequestGUID {
            get {
                return this.RequestGUIDField;
            }
            set {
                this.RequestGUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool RequestAlreadyExists {
            get {
                return this.RequestAlreadyExistsField;
            }
            set {
                this.RequestAlreadyExistsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public ApplicationRequestState CurrentState {
            get {
                return this.CurrentStateField;
            }
            set {
                this.CurrentStateField = value;
            }
        }
    }
}
