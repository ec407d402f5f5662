namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlatformInformation", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Web" +
        "site")]
    public partial class PlatformInformation {
        
        private string OSVersionField;
        
        private string OSArchitectureField;
        
        private string OSProductTypeField;
        
        private string SMSIDField;
        
        private string SspVersionField;
        
        private bool IsClassicAppSupportedField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                this.OSVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string OSArchitecture {
            get {
                return this.OSArchitectureField;
            }
            set {
                this.OSArchitectureField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string OSProductType {
            get {
                return this.OSProductTypeField;
            }
            set {
                this.OSProductTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string SMSID {
            get {
                return this.SMSIDField;
            }
            set {
                this.SMSIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string SspVersion {
            get {
                return this.SspVersionField;
            }
            set {
                this.SspVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool IsClassicAppSupported {
            get {
                return this.IsClassicAppSupportedField;
            }
            set {
                this.IsClassicAppSupportedField = value;
            }
        }
    }
}
