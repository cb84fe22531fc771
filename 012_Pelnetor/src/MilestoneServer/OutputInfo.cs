namespace MilestoneServer {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class OutputInfo : DeviceInfo {

        private OutputSecurityInfo outputSecurityField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputSecurityInfo OutputSecurity {
            get {
                return this.outputSecurityField;
            }
            set {
                this.outputSecurityField = value;
            }
        }
    }
}
