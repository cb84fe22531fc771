namespace MilestoneServer {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public partial class CameraSecurityInfo {

        private bool bookmarkAddField;

        private bool bookmarkDeleteField;

        private bool bookmarkEditField;

        private bool bookmarkViewField;

        private bool browseField;

        private bool exportAviField;

        private bool exportDatabaseField;

        private bool exportJpegField;

        private bool getSequencesField;

        private bool liveField;

        private bool managePatrollingProfilesField;

        private bool managePresetLocksField;

        private bool managePresetsField;

        private PtzSecurityInfo ptzSecurityField;

        private bool retentionCreateField;

        private bool retentionRemoveField;

        private bool retentionViewField;

        private bool retrieveEdgeRecordingsField;

        private bool smartSearchField;

        private bool startRecordingField;

        private bool stopRecordingField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkAdd {
            get {
                return this.bookmarkAddField;
            }
            set {
                this.bookmarkAddField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkDelete {
            get {
                return this.bookmarkDeleteField;
            }
            set {
                this.bookmarkDeleteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkEdit {
            get {
                return this.bookmarkEditField;
            }
            set {
                this.bookmarkEditField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkView {
            get {
                return this.bookmarkViewField;
            }
            set {
                this.bookmarkViewField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Browse {
            get {
                return this.browseField;
            }
            set {
                this.browseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportAvi {
            get {
                return this.exportAviField;
            }
            set {
                this.exportAviField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportDatabase {
            get {
                return this.exportDatabaseField;
            }
            set {
                this.exportDatabaseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportJpeg {
            get {
                return this.exportJpegField;
            }
            set {
                this.exportJpegField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetSequences {
            get {
                return this.getSequencesField;
            }
            set {
                this.getSequencesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Live {
            get {
                return this.liveField;
            }
            set {
                this.liveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagePatrollingProfiles {
            get {
                return this.managePatrollingProfilesField;
            }
            set {
                this.managePatrollingProfilesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagePresetLocks {
            get {
                return this.managePresetLocksField;
            }
            set {
                this.managePresetLocksField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagePresets {
            get {
                return this.managePresetsField;
            }
            set {
                this.managePresetsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PtzSecurityInfo PtzSecurity {
            get {
                return this.ptzSecurityField;
            }
            set {
                this.ptzSecurityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionCreate {
            get {
                return this.retentionCreateField;
            }
            set {
                this.retentionCreateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionRemove {
            get {
                return this.retentionRemoveField;
            }
            set {
                this.retentionRemoveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionView {
            get {
                return this.retentionViewField;
            }
            set {
                this.retentionViewField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveEdgeRecordings {
            get {
                return this.retrieveEdgeRecordingsField;
            }
            set {
                this.retrieveEdgeRecordingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartSearch {
            get {
                return this.smartSearchField;
            }
            set {
                this.smartSearchField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRecording {
            get {
                return this.startRecordingField;
            }
            set {
                this.startRecordingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopRecording {
            get {
                return this.stopRecordingField;
            }
            set {
                this.stopRecordingField = value;
            }
        }
    }
}
