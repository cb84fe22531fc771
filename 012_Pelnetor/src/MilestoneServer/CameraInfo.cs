namespace MilestoneServer {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class CameraInfo : DeviceInfo {

        private bool browsableStreamField;

        private CameraSecurityInfo cameraSecurityField;

        private bool edgeStoragePlaybackField;

        private bool edgeStorageSupportedField;

        private IpixInfo ipixSettingsField;

        private double maxFPSField;

        private bool multicastEnabledField;

        private PanoramicLensInfo panoramicLensSettingsField;

        private PtzInfo ptzSettingsField;

        private int stopManualRecordingSecondsField;

        private System.Collections.Generic.List<StreamInfo> streamsField;

        private System.Collections.Generic.List<TrackInfo> tracksField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrowsableStream {
            get {
                return this.browsableStreamField;
            }
            set {
                this.browsableStreamField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraSecurityInfo CameraSecurity {
            get {
                return this.cameraSecurityField;
            }
            set {
                this.cameraSecurityField = value;
            }
        }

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
        public IpixInfo IpixSettings {
            get {
                return this.ipixSettingsField;
            }
            set {
                this.ipixSettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxFPS {
            get {
                return this.maxFPSField;
            }
            set {
                this.maxFPSField = value;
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
        public PanoramicLensInfo PanoramicLensSettings {
            get {
                return this.panoramicLensSettingsField;
            }
            set {
                this.panoramicLensSettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PtzInfo PtzSettings {
            get {
                return this.ptzSettingsField;
            }
            set {
                this.ptzSettingsField = value;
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
        public System.Collections.Generic.List<StreamInfo> Streams {
            get {
                return this.streamsField;
            }
            set {
                this.streamsField = value;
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
