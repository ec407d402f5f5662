namespace CMApplicationViewService {
    using ApplicationRequestState = Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions.ApprovalState;
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Request", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website")]
    public partial class Request : AppCacheableBase {
        
        private System.DateTime LastChangedField;
        
        private string RequestGuidField;
        
        private ApplicationRequestState StateField;
        
        private string LastCommentsField;
        
        private System.Collections.Generic.List<ApplicationRequestHistory> HistoryField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime LastChanged {
            get {
                return this.LastChangedField;
            }
            set {
                this.LastChangedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RequestGuid {
            get {
                return this.RequestGuidField;
            }
            set {
                this.RequestGuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ApplicationRequestState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string LastComments {
            get {
                return this.LastCommentsField;
            }
            set {
                this.LastCommentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public System.Collections.Generic.List<ApplicationRequestHistory> History {
            get {
                return this.HistoryField;
            }
            set {
                this.HistoryField = value;
            }
        }
    }
}
