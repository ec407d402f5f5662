namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppCacheableBase", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Websi" +
        "te")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Request))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AppDetailView))]
    public partial class AppCacheableBase : AppBase {
        
        private string ImagePathField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ImagePath {
            get {
                return this.ImagePathField;
            }
            set {
                this.ImagePathField = value;
            }
        }
    }
}
