// Types that the server command contract and its data classes name and that no job reads: empty here (their members are not known).
namespace MilestoneServer {
    
    /// <summary>
    /// The Name and Namespace given here, not the C# class name, set the XML name that
    /// DataContractSerializer writes and matches, so renaming the class keeps the wire contract,
    /// while editing either attribute value changes it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ViewGroupInfo {
    }
    
    /// <summary>
    /// Having no data members, an instance is written as an empty element. When a message is read,
    /// any child elements the service sends inside it are skipped by the serializer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomSettingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CustomSettingInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceDisabledInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class DeviceDisabledInfo {
    }
    
    /// <summary>
    /// Every class in this block shares one contract namespace, so the Name values must stay
    /// distinct: the serializer tells contract types apart by name plus namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="KeyValue", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class KeyValue {
    }
    
    /// <summary>
    /// Like the other classes here, it sets no Order or data members, so nothing inside the element
    /// is checked when it is read.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertOccurrence", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class AlertOccurrence {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Change", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class Change {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BookmarkReference", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class BookmarkReference {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Bookmark", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class Bookmark {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkedDataReference", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MarkedDataReference {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PresetInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class PresetInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CapabilityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CapabilityInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="HemisphereInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class HemisphereInfo {
    }
    
    /// <summary>
    /// The contract name PositionInfo is matched exactly, including its case, against the XML the
    /// service sends.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PositionInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class PositionInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ImmerVisionInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ImmerVisionInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PtzSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class PtzSecurityInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataDeviceSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MetadataDeviceSecurityInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MicrophoneSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MicrophoneSecurityInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class OutputSecurityInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SpeakerSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class SpeakerSecurityInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataTypeInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class MetadataTypeInfo {
    }
    
    /// <summary>
    /// An enum with no members has only the default value 0 as a usable constant. The serializer
    /// maps enum values by member name, so no named value can be matched to it as it stands.
    /// </summary>
    public enum ResultStatus {
    }
    
    /// <summary>
    /// Carries no DataContract attribute, so its contract name is the enum's own name in the
    /// namespace the serializer derives for it.
    /// </summary>
    public enum RetentionOption {
    }
    
    public enum MediaDeviceType {
    }
    
    public enum SortOrderOption {
    }
    
    /// <summary>
    /// Written and read the same way as the other memberless enums above; a variable of this type
    /// left unset holds 0.
    /// </summary>
    public enum SetViewGroupDataResultType {
    }
    
    public enum SetCustomSettingResultType {
    }
}
