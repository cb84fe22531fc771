namespace MilestoneServer {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class InputSecurityInfo {

        private bool readInputField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadInput {
            get {
                return this.readInputField;
            }
            set {
                this.readInputField = value;
            }
        }
    }
}
