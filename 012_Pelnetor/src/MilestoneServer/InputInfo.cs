namespace MilestoneServer {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class InputInfo : DeviceInfo {

        private InputSecurityInfo inputSecurityField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputSecurityInfo InputSecurity {
            get {
                return this.inputSecurityField;
            }
            set {
                this.inputSecurityField = value;
            }
        }
    }
}
