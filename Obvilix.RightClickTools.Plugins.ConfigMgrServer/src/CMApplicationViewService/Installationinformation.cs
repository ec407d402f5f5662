namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstallationInformation", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCa" +
        "talog/Website")]
    public partial class InstallationInformation {
        
        private bool IsAppModelApplicationField;
        
        private string ApplicationIDField;
        
        private string ApplicationIDSignatureField;
        
        private string PolicyVersionField;
        
        private string PolicyModelNameField;
        
        private string PackageIdField;
        
        private string PolicyModelNameSignatureField;
        
        private string PackageIdSignatureField;
        
        private string PolicyVersionSignatureField;
        
        private string BodySignatureField;
        
        private string ContentField;
        
        private byte[] PolicyAssignmentsDocumentField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsAppModelApplication {
            get {
                return this.IsAppModelApplicationField;
            }
            set {
                this.IsAppModelApplicationField = value;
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
        public string PolicyVersion {
            get {
                return this.PolicyVersionField;
            }
            set {
                this.PolicyVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string PolicyModelName {
            get {
                return this.PolicyModelNameField;
            }
            set {
                this.PolicyModelNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string PackageId {
            get {
                return this.PackageIdField;
            }
            set {
                this.PackageIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string PolicyModelNameSignature {
            get {
                return this.PolicyModelNameSignatureField;
            }
            set {
                this.PolicyModelNameSignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string PackageIdSignature {
            get {
                return this.PackageIdSignatureField;
            }
            set {
                this.PackageIdSignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string PolicyVersionSignature {
            get {
                return this.PolicyVersionSignatureField;
            }
            set {
                this.PolicyVersionSignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string BodySignature {
            get {
                return this.BodySignatureField;
            }
            set {
                this.BodySignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                this.ContentField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public byte[] PolicyAssignmentsDocument {
            get {
                return this.PolicyAssignmentsDocumentField;
            }
            set {
                this.PolicyAssignmentsDocumentField = value;
            }
        }
    }
}
