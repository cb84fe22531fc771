namespace MilestoneServer {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PanoramicLensInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class PanoramicLensInfo {

        private string cameraMountField;

        private ImmerVisionInfo immerVisionField;

        private bool panoramicLensEnabledField;

        private string panoramicLensTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraMount {
            get {
                return this.cameraMountField;
            }
            set {
                this.cameraMountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImmerVisionInfo ImmerVision {
            get {
                return this.immerVisionField;
            }
            set {
                this.immerVisionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PanoramicLensEnabled {
            get {
                return this.panoramicLensEnabledField;
            }
            set {
                this.panoramicLensEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PanoramicLensType {
            get {
                return this.panoramicLensTypeField;
            }
            set {
                this.panoramicLensTypeField = value;
            }
        }
    }
}
