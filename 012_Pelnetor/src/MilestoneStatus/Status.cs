namespace MilestoneStatus {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfGuid", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", ItemName="guid")]
    public partial class ArrayOfGuid : System.Collections.Generic.List<string> {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Status", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class Status {
        private System.Collections.Generic.List<CameraDeviceStatus> CameraDeviceStatusArrayField;

        private System.Collections.Generic.List<InputDeviceStatus> InputDeviceStatusArrayField;

        private System.Collections.Generic.List<OutputDeviceStatus> OutputDeviceStatusArrayField;

        private System.Collections.Generic.List<MicrophoneDeviceStatus> MicrophoneDeviceStatusArrayField;

        private System.Collections.Generic.List<SpeakerDeviceStatus> SpeakerDeviceStatusArrayField;

        private System.Collections.Generic.List<MetadataDeviceStatus> MetadataDeviceStatusArrayField;

        private System.Collections.Generic.List<EventStatus> EventStatusArrayField;

        private System.Collections.Generic.List<HardwareStatus> HardwareStatusArrayField;

        private ConfigurationChangedStatus ConfigurationChangedStatusField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.List<CameraDeviceStatus> CameraDeviceStatusArray {
            get {
                return this.CameraDeviceStatusArrayField;
            }
            set {
                this.CameraDeviceStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.List<InputDeviceStatus> InputDeviceStatusArray {
            get {
                return this.InputDeviceStatusArrayField;
            }
            set {
                this.InputDeviceStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.List<OutputDeviceStatus> OutputDeviceStatusArray {
            get {
                return this.OutputDeviceStatusArrayField;
            }
            set {
                this.OutputDeviceStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public System.Collections.Generic.List<MicrophoneDeviceStatus> MicrophoneDeviceStatusArray {
            get {
                return this.MicrophoneDeviceStatusArrayField;
            }
            set {
                this.MicrophoneDeviceStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public System.Collections.Generic.List<SpeakerDeviceStatus> SpeakerDeviceStatusArray {
            get {
                return this.SpeakerDeviceStatusArrayField;
            }
            set {
                this.SpeakerDeviceStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public System.Collections.Generic.List<MetadataDeviceStatus> MetadataDeviceStatusArray {
            get {
                return this.MetadataDeviceStatusArrayField;
            }
            set {
                this.MetadataDeviceStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public System.Collections.Generic.List<EventStatus> EventStatusArray {
            get {
                return this.EventStatusArrayField;
            }
            set {
                this.EventStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public System.Collections.Generic.List<HardwareStatus> HardwareStatusArray {
            get {
                return this.HardwareStatusArrayField;
            }
            set {
                this.HardwareStatusArrayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public ConfigurationChangedStatus ConfigurationChangedStatus {
            get {
                return this.ConfigurationChangedStatusField;
            }
            set {
                this.ConfigurationChangedStatusField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class CameraDeviceStatus : MediaStreamDeviceStatusBase {
        private bool MotionField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Motion {
            get {
                return this.MotionField;
            }
            set {
                this.MotionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class EventStatus : StatusBase {
        private string EventIdField;

        private string SourceIdField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string EventId {
            get {
                return this.EventIdField;
            }
            set {
                this.EventIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string SourceId {
            get {
                return this.SourceIdField;
            }
            set {
                this.SourceIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HardwareStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class HardwareStatus : StatusBase {
        private string HardwareIdField;

        private bool IsChangeField;

        private bool EnabledField;

        private bool StartedField;

        private bool ErrorField;

        private bool ErrorNotLicensedField;

        private bool ErrorNoConnectionField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string HardwareId {
            get {
                return this.HardwareIdField;
            }
            set {
                this.HardwareIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsChange {
            get {
                return this.IsChangeField;
            }
            set {
                this.IsChangeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool Started {
            get {
                return this.StartedField;
            }
            set {
                this.StartedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool ErrorNotLicensed {
            get {
                return this.ErrorNotLicensedField;
            }
            set {
                this.ErrorNotLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public bool ErrorNoConnection {
            get {
                return this.ErrorNoConnectionField;
            }
            set {
                this.ErrorNoConnectionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConfigurationChangedStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HardwareStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EventStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeviceStatusBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IODeviceStatusBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MediaStreamDeviceStatusBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetadataDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SpeakerDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MicrophoneDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CameraDeviceStatus))]
    public partial class StatusBase {
        private System.DateTime TimeField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime Time {
            get {
                return this.TimeField;
            }
            set {
                this.TimeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceStatusBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IODeviceStatusBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MediaStreamDeviceStatusBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetadataDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SpeakerDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MicrophoneDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CameraDeviceStatus))]
    public partial class DeviceStatusBase : StatusBase {
        private string DeviceIdField;

        private bool IsChangeField;

        private bool EnabledField;

        private bool StartedField;

        private bool ErrorField;

        private bool ErrorNotLicensedField;

        private bool ErrorNoConnectionField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsChange {
            get {
                return this.IsChangeField;
            }
            set {
                this.IsChangeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool Started {
            get {
                return this.StartedField;
            }
            set {
                this.StartedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool ErrorNotLicensed {
            get {
                return this.ErrorNotLicensedField;
            }
            set {
                this.ErrorNotLicensedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public bool ErrorNoConnection {
            get {
                return this.ErrorNoConnectionField;
            }
            set {
                this.ErrorNoConnectionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IODeviceStatusBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InputDeviceStatus))]
    public partial class IODeviceStatusBase : DeviceStatusBase {
        private IOState StateField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public IOState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MediaStreamDeviceStatusBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetadataDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SpeakerDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MicrophoneDeviceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CameraDeviceStatus))]
    public partial class MediaStreamDeviceStatusBase : DeviceStatusBase {
        private bool RecordingField;

        private bool DbMoveInProgressField;

        private bool ErrorOverflowField;

        private bool ErrorWritingGopField;

        private bool DbRepairInProgressField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Recording {
            get {
                return this.RecordingField;
            }
            set {
                this.RecordingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public bool DbMoveInProgress {
            get {
                return this.DbMoveInProgressField;
            }
            set {
                this.DbMoveInProgressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool ErrorOverflow {
            get {
                return this.ErrorOverflowField;
            }
            set {
                this.ErrorOverflowField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool ErrorWritingGop {
            get {
                return this.ErrorWritingGopField;
            }
            set {
                this.ErrorWritingGopField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool DbRepairInProgress {
            get {
                return this.DbRepairInProgressField;
            }
            set {
                this.DbRepairInProgressField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttachAndConnectionState", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class AttachAndConnectionState {
        private string AttachStateField;

        private string ConnectionStateField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AttachState {
            get {
                return this.AttachStateField;
            }
            set {
                this.AttachStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ConnectionState {
            get {
                return this.ConnectionStateField;
            }
            set {
                this.ConnectionStateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class StorageStatus {
        private string StorageIdField;

        private string NameField;

        private string PathField;

        private bool AvailableField;

        private ulong UsedSpaceInBytesField;

        private ulong FreeSpaceInBytesField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string StorageId {
            get {
                return this.StorageIdField;
            }
            set {
                this.StorageIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool Available {
            get {
                return this.AvailableField;
            }
            set {
                this.AvailableField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public ulong UsedSpaceInBytes {
            get {
                return this.UsedSpaceInBytesField;
            }
            set {
                this.UsedSpaceInBytesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public ulong FreeSpaceInBytes {
            get {
                return this.FreeSpaceInBytesField;
            }
            set {
                this.FreeSpaceInBytesField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VideoDeviceStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class VideoDeviceStatistics : DeviceStatisticsBase {
        private System.Collections.Generic.List<VideoStreamStatistics> VideoStreamStatisticsArrayField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.List<VideoStreamStatistics> VideoStreamStatisticsArray {
            get {
                return this.VideoStreamStatisticsArrayField;
            }
            set {
                this.VideoStreamStatisticsArrayField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceStatisticsBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AudioDeviceStatistics))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetadataDeviceStatistics))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoDeviceStatistics))]
    public partial class DeviceStatisticsBase {
        private string DeviceIdField;

        private ulong UsedSpaceInBytesField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ulong UsedSpaceInBytes {
            get {
                return this.UsedSpaceInBytesField;
            }
            set {
                this.UsedSpaceInBytesField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AudioDeviceStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class AudioDeviceStatistics : DeviceStatisticsBase {
        private System.Collections.Generic.List<AudioStreamStatistics> AudioStreamStatisticsArrayField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.List<AudioStreamStatistics> AudioStreamStatisticsArray {
            get {
                return this.AudioStreamStatisticsArrayField;
            }
            set {
                this.AudioStreamStatisticsArrayField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataDeviceStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class MetadataDeviceStatistics : DeviceStatisticsBase {
        private System.Collections.Generic.List<MetadataStreamStatistics> MetadataStreamStatisticsArrayField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.List<MetadataStreamStatistics> MetadataStreamStatisticsArray {
            get {
                return this.MetadataStreamStatisticsArrayField;
            }
            set {
                this.MetadataStreamStatisticsArrayField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VideoStreamStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class VideoStreamStatistics : MediaStreamStatisticsBase {
        private Size ImageResolutionField;

        private string VideoFormatField;

        private ulong ImageSizeInBytesField;

        private double FPSRequestedField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public Size ImageResolution {
            get {
                return this.ImageResolutionField;
            }
            set {
                this.ImageResolutionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string VideoFormat {
            get {
                return this.VideoFormatField;
            }
            set {
                this.VideoFormatField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public ulong ImageSizeInBytes {
            get {
                return this.ImageSizeInBytesField;
            }
            set {
                this.ImageSizeInBytesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public double FPSRequested {
            get {
                return this.FPSRequestedField;
            }
            set {
                this.FPSRequestedField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MediaStreamStatisticsBase", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VideoStreamStatistics))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetadataStreamStatistics))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AudioStreamStatistics))]
    public partial class MediaStreamStatisticsBase {
        private string StreamIdField;

        private string NameField;

        private bool RecordingStreamField;

        private bool LiveStreamField;

        private bool LiveStreamDefaultField;

        private bool LiveStreamRunAlwaysField;

        private ulong BPSField;

        private double FPSField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string StreamId {
            get {
                return this.StreamIdField;
            }
            set {
                this.StreamIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool RecordingStream {
            get {
                return this.RecordingStreamField;
            }
            set {
                this.RecordingStreamField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool LiveStream {
            get {
                return this.LiveStreamField;
            }
            set {
                this.LiveStreamField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool LiveStreamDefault {
            get {
                return this.LiveStreamDefaultField;
            }
            set {
                this.LiveStreamDefaultField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool LiveStreamRunAlways {
            get {
                return this.LiveStreamRunAlwaysField;
            }
            set {
                this.LiveStreamRunAlwaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public ulong BPS {
            get {
                return this.BPSField;
            }
            set {
                this.BPSField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public double FPS {
            get {
                return this.FPSField;
            }
            set {
                this.FPSField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Size", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class Size {
        private int WidthField;

        private int HeightField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StartStatusSessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartStatusSession", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2", Order=0)]
        public StartStatusSessionRequestBody Body;
        
        public StartStatusSessionRequest() {
        }
        
        public StartStatusSessionRequest(StartStatusSessionRequestBody Body) {
            this.Body = Body;
        }
    }
}
