namespace CMApplicationViewService {
    using ApplicationRequestState = Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions.ApprovalState;
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationRequestHistory", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/W" +
        "ebsite")]
    public partial class ApplicationRequestHistory {
        
        private ExtensionDataObject ExtensionData1Field;
        
        private System.DateTime ChangedField;
        
        private string CommentsField;
        
        private ApplicationRequestState StateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Name="ExtensionData", EmitDefaultValue=false)]
        public ExtensionDataObject ExtensionData1 {
            get {
                return this.ExtensionData1Field;
            }
            set {
                this.ExtensionData1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime Changed {
            get {
                return this.ChangedField;
            }
            set {
                this.ChangedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public ApplicationRequestState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }
}
