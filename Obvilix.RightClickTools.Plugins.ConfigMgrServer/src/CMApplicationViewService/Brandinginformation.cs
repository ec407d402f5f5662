namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrandingInformation", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog" +
        "/Website")]
    public partial class BrandingInformation {
        
        private int? AccentColorField;
        
        private ContactInformation ContactInformationField;
        
        private string CompanyPrivacyUrlField;
        
        private bool? ShowBackgroundImageField;
        
        private bool? ShowCompanyNameField;
        
        private bool? ShowCompanyIconField;
        
        private string VersionField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int? AccentColor {
            get {
                return this.AccentColorField;
            }
            set {
                this.AccentColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ContactInformation ContactInformation {
            get {
                return this.ContactInformationField;
            }
            set {
                this.ContactInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CompanyPrivacyUrl {
            get {
                return this.CompanyPrivacyUrlField;
            }
            set {
                this.CompanyPrivacyUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool? ShowBackgroundImage {
            get {
                return this.ShowBackgroundImageField;
            }
            set {
                this.ShowBackgroundImageField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool? ShowCompanyName {
            get {
                return this.ShowCompanyNameField;
            }
            set {
                this.ShowCompanyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool? ShowCompanyIcon {
            get {
                return this.ShowCompanyIconField;
            }
            set {
                this.ShowCompanyIconField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
}
