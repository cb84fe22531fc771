// The enums that the recorder contract and Primitives.cs name; no job reads them and their values are not known:
// each holds one member, as the XmlSerializer of the recorder client needs one.
namespace MilestoneRecorder {
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public enum IOState {
        Unknown,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://videoos.net/2/XProtectCSRecorderCommand")]
    public enum SmartSearchStatusType {
        Unknown,
    }
}
