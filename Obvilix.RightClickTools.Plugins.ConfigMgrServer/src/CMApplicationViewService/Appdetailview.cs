namespace CMApplicationViewService {
    using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppDetailView", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website")]
    public partial class AppDetailView : AppCacheableBase {
        
        private bool AutoApprovalField;
        
        private string ListDisplayNameField;
        
        private string KeywordsField;
        
        private string EndUserDocLinkField;
        
        private System.Collections.Generic.List<AppBase> SupersededApplicationsField;
        
        private string EndUserDocLinkTextField;
        
        private byte[] IconField;
        
        private string PrivacyLinkField;
        
        private System.Collections.Generic.List<DeploymentTypeData> DeploymentTypeInstancesField;
        
        private DeploymentTypes DeploymentTypeExperienceField;
        
        private AppInstallationState InstallationStateField;
        
        private int InstallationErrorCodeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool AutoApproval {
            get {
                return this.AutoApprovalField;
            }
            set {
                this.AutoApprovalField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ListDisplayName {
            get {
                return this.ListDisplayNameField;
            }
            set {
                this.ListDisplayNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Keywords {
            get {
                return this.KeywordsField;
            }
            set {
                this.KeywordsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string EndUserDocLink {
            get {
                return this.EndUserDocLinkField;
            }
            set {
                this.EndUserDocLinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public System.Collections.Generic.List<AppBase> SupersededApplications {
            get {
                return this.SupersededApplicationsField;
            }
            set {
                this.SupersededApplicationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string EndUserDocLinkText {
            get {
                return this.EndUserDocLinkTextField;
            }
            set {
                this.EndUserDocLinkTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public byte[] Icon {
            get {
                return this.IconField;
            }
            set {
                this.IconField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string PrivacyLink {
            get {
                return this.PrivacyLinkField;
            }
            set {
                this.PrivacyLinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public System.Collections.Generic.List<DeploymentTypeData> DeploymentTypeInstances {
            get {
                return this.DeploymentTypeInstancesField;
            }
            set {
                this.DeploymentTypeInstancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public DeploymentTypes DeploymentTypeExperience {
            get {
                return this.DeploymentTypeExperienceField;
            }
            set {
                this.DeploymentTypeExperienceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public AppInstallationState InstallationState {
            get {
                return this.InstallationStateField;
            }
            set {
                this.InstallationStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public int InstallationErrorCode {
            get {
                return this.InstallationErrorCodeField;
            }
            set {
                this.InstallationErrorCodeField = value;
            }
        }
    }
}
