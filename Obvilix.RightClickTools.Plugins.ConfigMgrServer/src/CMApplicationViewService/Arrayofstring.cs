namespace CMApplicationViewService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://schemas.microsoft.com/5.0.0.0/ConfigurationManager/SoftwareCatalog/Website", ItemName="string")]
    public partial class ArrayOfString : System.Collections.Generic.List<string> {
        public ArrayOfString() {
        }
    }
}
