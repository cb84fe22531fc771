namespace MilestoneServer {
    using System;
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrackInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class TrackInfo {

        private bool edgeField;

        private System.Guid trackIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Edge {
            get {
                return this.edgeField;
            }
            set {
                this.edgeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TrackId {
            get {
                return this.trackIdField;
            }
            set {
                this.trackIdField = value;
            }
        }
    }
}
