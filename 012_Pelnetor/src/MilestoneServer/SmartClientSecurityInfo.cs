namespace MilestoneServer {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SmartClientSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class SmartClientSecurityInfo {

        private bool smartClientBrowseField;

        private bool smartClientLiveField;

        private bool smartClientReportField;

        private bool smartClientSetupField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartClientBrowse {
            get {
                return this.smartClientBrowseField;
            }
            set {
                this.smartClientBrowseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartClientLive {
            get {
                return this.smartClientLiveField;
            }
            set {
                this.smartClientLiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartClientReport {
            get {
                return this.smartClientReportField;
            }
            set {
                this.smartClientReportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartClientSetup {
            get {
                return this.smartClientSetupField;
            }
            set {
                this.smartClientSetupField = value;
            }
        }
    }
}
