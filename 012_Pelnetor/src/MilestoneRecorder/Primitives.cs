using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
namespace MilestoneRecorder
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class ManualRecordingResult
    {
        private System.Guid deviceIdField;
        private int resultCodeField;
        private string messageField;
        [XmlElementAttribute(Order = 0)]
        public System.Guid DeviceId
        {
            get { return this.deviceIdField; }
            set { this.deviceIdField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public int ResultCode
        {
            get { return this.resultCodeField; }
            set { this.resultCodeField = value; }
        }
        [XmlElementAttribute(Order = 2)]
        public string Message
        {
            get { return this.messageField; }
            set { this.messageField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class ManualRecordingInfo
    {
        private System.Guid deviceIdField;
        private bool isManualRecordingField;
        [XmlElementAttribute(Order = 0)]
        public System.Guid DeviceId
        {
            get { return this.deviceIdField; }
            set { this.deviceIdField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public bool IsManualRecording
        {
            get { return this.isManualRecordingField; }
            set { this.isManualRecordingField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class MulticastInfo
    {
        private System.Guid deviceIdField;
        private string iPAddressField;
        private int serverPortField;
        private int clientPortField;
        private TimeDuration keepAliveIntervalField;
        private bool encryptedField;
        private System.Guid multicastSessionIdField;
        private uint sSRCField;
        private string privacyMaskField;
        private bool successField;
        [XmlElementAttribute(Order = 0)]
        public System.Guid DeviceId
        {
            get { return this.deviceIdField; }
            set { this.deviceIdField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public string IPAddress
        {
            get { return this.iPAddressField; }
            set { this.iPAddressField = value; }
        }
        [XmlElementAttribute(Order = 2)]
        public int ServerPort
        {
            get { return this.serverPortField; }
            set { this.serverPortField = value; }
        }
        [XmlElementAttribute(Order = 3)]
        public int ClientPort
        {
            get { return this.clientPortField; }
            set { this.clientPortField = value; }
        }
        [XmlElementAttribute(Order = 4)]
        public TimeDuration KeepAliveInterval
        {
            get { return this.keepAliveIntervalField; }
            set { this.keepAliveIntervalField = value; }
        }
        [XmlElementAttribute(Order = 5)]
        public bool Encrypted
        {
            get { return this.encryptedField; }
            set { this.encryptedField = value; }
        }
        [XmlElementAttribute(Order = 6)]
        public System.Guid MulticastSessionId
        {
            get { return this.multicastSessionIdField; }
            set { this.multicastSessionIdField = value; }
        }
        [XmlElementAttribute(Order = 7)]
        public uint SSRC
        {
            get { return this.sSRCField; }
            set { this.sSRCField = value; }
        }
        [XmlElementAttribute(Order = 8)]
        public string PrivacyMask
        {
            get { return this.privacyMaskField; }
            set { this.privacyMaskField = value; }
        }
        [XmlElementAttribute(Order = 9)]
        public bool Success
        {
            get { return this.successField; }
            set { this.successField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class TimeDuration
    {
        private long microSecondsField;
        [XmlElementAttribute(Order = 0)]
        public long MicroSeconds
        {
            get { return this.microSecondsField; }
            set { this.microSecondsField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class ClientCapabilities
    {
        private bool privacyMaskField;
        [XmlElementAttribute(Order = 0)]
        public bool PrivacyMask
        {
            get { return this.privacyMaskField; }
            set { this.privacyMaskField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class JPEGData
    {
        private System.DateTime timeField;
        private byte[] dataField;
        [XmlElementAttribute(Order = 0)]
        public System.DateTime Time
        {
            get { return this.timeField; }
            set { this.timeField = value; }
        }
        [XmlElementAttribute(DataType = "base64Binary", Order = 1)]
        public byte[] Data
        {
            get { return this.dataField; }
            set { this.dataField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class LiveStreamSetting
    {
        private string nameField;
        private string valueField;
        [XmlElementAttribute(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class LiveStreamDevice
    {
        private System.Guid deviceIDField;
        private LiveStreamSetting[] liveStreamSettingsField;
        [XmlElementAttribute(Order = 0)]
        public System.Guid DeviceID
        {
            get { return this.deviceIDField; }
            set { this.deviceIDField = value; }
        }
        [XmlArrayAttribute(Order = 1)]
        public LiveStreamSetting[] LiveStreamSettings
        {
            get { return this.liveStreamSettingsField; }
            set { this.liveStreamSettingsField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class MotionAreaInfo
    {
        private int xField;
        private int yField;
        private int widthField;
        private int heightField;
        [XmlElementAttribute(Order = 0)]
        public int X
        {
            get { return this.xField; }
            set { this.xField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public int Y
        {
            get { return this.yField; }
            set { this.yField = value; }
        }
        [XmlElementAttribute(Order = 2)]
        public int Width
        {
            get { return this.widthField; }
            set { this.widthField = value; }
        }
        [XmlElementAttribute(Order = 3)]
        public int Height
        {
            get { return this.heightField; }
            set { this.heightField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class MotionAreaInfos
    {
        private Size resolutionField;
        private MotionAreaInfo[] areasField;
        [XmlElementAttribute(Order = 0)]
        public Size Resolution
        {
            get { return this.resolutionField; }
            set { this.resolutionField = value; }
        }
        [XmlArrayAttribute(Order = 1)]
        public MotionAreaInfo[] Areas
        {
            get { return this.areasField; }
            set { this.areasField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class Size
    {
        private int widthField;
        private int heightField;
        [XmlElementAttribute(Order = 0)]
        public int Width
        {
            get { return this.widthField; }
            set { this.widthField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public int Height
        {
            get { return this.heightField; }
            set { this.heightField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class SmartSearchResult
    {
        private System.DateTime imageTimeField;
        private ImageMask motionMaskField;
        private MotionAreaInfos motionAreasField;
        [XmlElementAttribute(Order = 0)]
        public System.DateTime ImageTime
        {
            get { return this.imageTimeField; }
            set { this.imageTimeField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public ImageMask MotionMask
        {
            get { return this.motionMaskField; }
            set { this.motionMaskField = value; }
        }
        [XmlElementAttribute(Order = 2)]
        public MotionAreaInfos MotionAreas
        {
            get { return this.motionAreasField; }
            set { this.motionAreasField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class ImageMask
    {
        private Size sizeField;
        private string maskField;
        [XmlElementAttribute(Order = 0)]
        public Size Size
        {
            get { return this.sizeField; }
            set { this.sizeField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public string Mask
        {
            get { return this.maskField; }
            set { this.maskField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class SmartSearchStatus
    {
        private System.DateTime currentSearchTimeField;
        private SmartSearchStatusType statusField;
        [XmlElementAttribute(Order = 0)]
        public System.DateTime CurrentSearchTime
        {
            get { return this.currentSearchTimeField; }
            set { this.currentSearchTimeField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public SmartSearchStatusType Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class TimeLineInformationData
    {
        private System.Guid deviceIdField;
        private System.Guid typeField;
        private System.DateTime beginTimeField;
        private TimeDuration intervalField;
        private int countField;
        private string dataField;
        [XmlElementAttribute(Order = 0)]
        public System.Guid DeviceId
        {
            get { return this.deviceIdField; }
            set { this.deviceIdField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public System.Guid Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }
        [XmlElementAttribute(Order = 2)]
        public System.DateTime BeginTime
        {
            get { return this.beginTimeField; }
            set { this.beginTimeField = value; }
        }
        [XmlElementAttribute(Order = 3)]
        public TimeDuration Interval
        {
            get { return this.intervalField; }
            set { this.intervalField = value; }
        }
        [XmlElementAttribute(Order = 4)]
        public int Count
        {
            get { return this.countField; }
            set { this.countField = value; }
        }
        [XmlElementAttribute(Order = 5)]
        public string Data
        {
            get { return this.dataField; }
            set { this.dataField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class SequenceEntry
    {
        private System.DateTime timeBeginField;
        private System.DateTime timeTriggedField;
        private System.DateTime timeEndField;
        [XmlElementAttribute(Order = 0)]
        public System.DateTime TimeBegin
        {
            get { return this.timeBeginField; }
            set { this.timeBeginField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public System.DateTime TimeTrigged
        {
            get { return this.timeTriggedField; }
            set { this.timeTriggedField = value; }
        }
        [XmlElementAttribute(Order = 2)]
        public System.DateTime TimeEnd
        {
            get { return this.timeEndField; }
            set { this.timeEndField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class SequenceType
    {
        private System.Guid idField;
        private string nameField;
        [XmlElementAttribute(Order = 0)]
        public System.Guid Id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class UserInfo
    {
        private string sidField;
        private string displayNameField;
        [XmlElementAttribute(Order = 0)]
        public string Sid
        {
            get { return this.sidField; }
            set { this.sidField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public string DisplayName
        {
            get { return this.displayNameField; }
            set { this.displayNameField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class PtzSessionInfo
    {
        private System.Guid deviceIdField;
        private System.Guid patrollingProfileIdField;
        private System.Guid manualPatrollingProfileIdField;
        private UserInfo userField;
        private int priorityField;
        private bool reservedField;
        private bool isPatrollingField;
        private bool isAnonymousField;
        private bool isPausedField;
        private int timeoutSecField;
        private int timeoutLeftSecField;
        private bool isLicensedField;
        [XmlElementAttribute(Order = 0)]
        public System.Guid DeviceId
        {
            get { return this.deviceIdField; }
            set { this.deviceIdField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public System.Guid PatrollingProfileId
        {
            get { return this.patrollingProfileIdField; }
            set { this.patrollingProfileIdField = value; }
        }
        [XmlElementAttribute(Order = 2)]
        public System.Guid ManualPatrollingProfileId
        {
            get { return this.manualPatrollingProfileIdField; }
            set { this.manualPatrollingProfileIdField = value; }
        }
        [XmlElementAttribute(Order = 3)]
        public UserInfo User
        {
            get { return this.userField; }
            set { this.userField = value; }
        }
        [XmlElementAttribute(Order = 4)]
        public int Priority
        {
            get { return this.priorityField; }
            set { this.priorityField = value; }
        }
        [XmlElementAttribute(Order = 5)]
        public bool Reserved
        {
            get { return this.reservedField; }
            set { this.reservedField = value; }
        }
        [XmlElementAttribute(Order = 6)]
        public bool IsPatrolling
        {
            get { return this.isPatrollingField; }
            set { this.isPatrollingField = value; }
        }
        [XmlElementAttribute(Order = 7)]
        public bool IsAnonymous
        {
            get { return this.isAnonymousField; }
            set { this.isAnonymousField = value; }
        }
        [XmlElementAttribute(Order = 8)]
        public bool IsPaused
        {
            get { return this.isPausedField; }
            set { this.isPausedField = value; }
        }
        [XmlElementAttribute(Order = 9)]
        public int TimeoutSec
        {
            get { return this.timeoutSecField; }
            set { this.timeoutSecField = value; }
        }
        [XmlElementAttribute(Order = 10)]
        public int TimeoutLeftSec
        {
            get { return this.timeoutLeftSecField; }
            set { this.timeoutLeftSecField = value; }
        }
        [XmlElementAttribute(Order = 11)]
        public bool IsLicensed
        {
            get { return this.isLicensedField; }
            set { this.isLicensedField = value; }
        }
    }
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://videoos.net/2/XProtectCSRecorderCommand")]
    public class PTZPairBoolean
    {
        private string nameField;
        private bool valueField;
        [XmlElementAttribute(Order = 0)]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
        [XmlElementAttribute(Order = 1)]
        public bool value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
}
