namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppBase", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AppCacheableBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Request))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AppDetailView))]
    public partial class AppBase {
        
        private string CategoryField;
        
        private string PublisherField;
        
        private string ApplicationIdField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private string AppVersionField;
        
        private System.DateTime AvailableDateField;
        
        private long ApplicationDefinitionVersionField;
        
        private bool IsAppModelApplicationField;
        
        private string PackageNameField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Publisher {
            get {
                return this.PublisherField;
            }
            set {
                this.PublisherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ApplicationId {
            get {
                return this.ApplicationIdField;
            }
            set {
                this.ApplicationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string AppVersion {
            get {
                return this.AppVersionField;
            }
            set {
                this.AppVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.DateTime AvailableDate {
            get {
                return this.AvailableDateField;
            }
            set {
                this.AvailableDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public long ApplicationDefinitionVersion {
            get {
                return this.ApplicationDefinitionVersionField;
            }
            set {
                this.ApplicationDefinitionVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public bool IsAppModelApplication {
            get {
                return this.IsAppModelApplicationField;
            }
            set {
                this.IsAppModelApplicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string PackageName {
            get {
                return this.PackageNameField;
            }
            set {
                this.PackageNameField = value;
            }
        }
    }
}
