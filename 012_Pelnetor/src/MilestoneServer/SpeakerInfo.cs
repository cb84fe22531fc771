namespace MilestoneServer {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpeakerInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class SpeakerInfo : DeviceInfo {

        private bool edgeStoragePlaybackField;

        private bool edgeStorageSupportedField;

        private bool multicastEnabledField;

        private SpeakerSecurityInfo speakerSecurityField;

        private int stopManualRecordingSecondsField;

        private System.Collections.Generic.List<TrackInfo> tracksField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStoragePlayback {
            get {
                return this.edgeStoragePlaybackField;
            }
            set {
                this.edgeStoragePlaybackField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EdgeStorageSupported {
            get {
                return this.edgeStorageSupportedField;
            }
            set {
                this.edgeStorageSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MulticastEnabled {
            get {
                return this.multicastEnabledField;
            }
            set {
                this.multicastEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SpeakerSecurityInfo SpeakerSecurity {
            get {
                return this.speakerSecurityField;
            }
            set {
                this.speakerSecurityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StopManualRecordingSeconds {
            get {
                return this.stopManualRecordingSecondsField;
            }
            set {
                this.stopManualRecordingSecondsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<TrackInfo> Tracks {
            get {
                return this.tracksField;
            }
            set {
                this.tracksField = value;
            }
        }
    }
}
