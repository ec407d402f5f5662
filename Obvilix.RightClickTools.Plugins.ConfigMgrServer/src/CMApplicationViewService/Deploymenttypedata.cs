namespace CMApplicationViewService {
    using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeploymentTypeData", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Web" +
        "site")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LinkedDeploymentTypeData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeepLinkDeploymentTypeData))]
    public partial class DeploymentTypeData {
        
        private DeploymentTypes DeploymentTypeField;
        
        private string DeploymentTypeIdField;

        private int? PriorityField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DeploymentTypes DeploymentType {
            get {
                return this.DeploymentTypeField;
            }
            set {
                this.DeploymentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string DeploymentTypeId {
            get {
                return this.DeploymentTypeIdField;
            }
            set {
                this.DeploymentTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int? Priority {
            get {
                return this.PriorityField;
            }
            set {
                this.PriorityField = value;
            }
        }
    }
}
