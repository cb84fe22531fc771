namespace MilestoneServer {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PtzInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class PtzInfo {

        private List<CapabilityInfo> capabilitiesField;

        private bool editPresetField;

        private bool isCenterOnPositionInViewSupportedField;

        private bool isPtzCenterAndZoomToRectangleSupportedField;

        private bool isPtzDiagonalSupportedField;

        private bool isPtzHomeSupportedField;

        private List<PresetInfo> presetsField;

        private bool ptzEnabledField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<CapabilityInfo> Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditPreset {
            get {
                return this.editPresetField;
            }
            set {
                this.editPresetField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCenterOnPositionInViewSupported {
            get {
                return this.isCenterOnPositionInViewSupportedField;
            }
            set {
                this.isCenterOnPositionInViewSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPtzCenterAndZoomToRectangleSupported {
            get {
                return this.isPtzCenterAndZoomToRectangleSupportedField;
            }
            set {
                this.isPtzCenterAndZoomToRectangleSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPtzDiagonalSupported {
            get {
                return this.isPtzDiagonalSupportedField;
            }
            set {
                this.isPtzDiagonalSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPtzHomeSupported {
            get {
                return this.isPtzHomeSupportedField;
            }
            set {
                this.isPtzHomeSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<PresetInfo> Presets {
            get {
                return this.presetsField;
            }
            set {
                this.presetsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PtzEnabled {
            get {
                return this.ptzEnabledField;
            }
            set {
                this.ptzEnabledField = value;
            }
        }
    }
}
