// The status classes that Status.cs names and does not hold; no job reads their members.
namespace MilestoneStatus {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="InputDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class InputDeviceStatus : IODeviceStatusBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class OutputDeviceStatus : IODeviceStatusBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MicrophoneDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class MicrophoneDeviceStatus : MediaStreamDeviceStatusBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SpeakerDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class SpeakerDeviceStatus : MediaStreamDeviceStatusBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataDeviceStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class MetadataDeviceStatus : MediaStreamDeviceStatusBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationChangedStatus", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class ConfigurationChangedStatus : StatusBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AudioStreamStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class AudioStreamStatistics : MediaStreamStatisticsBase {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataStreamStatistics", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    public partial class MetadataStreamStatistics : MediaStreamStatisticsBase {
    }
    
    /// <summary>
    /// Unlike the classes above, IOState has no DataContract attribute and names no values. Any
    /// IOState therefore holds only an unnamed integer of the enum's underlying int type, and a new
    /// field or default(IOState) is 0. A cast such as (IOState)3 compiles and keeps 3, and
    /// Enum.IsDefined returns false for every value, 0 included.
    /// </summary>
    public enum IOState {
    }
}
