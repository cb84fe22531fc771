// The subset of the ONVIF media service (ver10/media/wsdl) that DeviceManager calls, in the svcutil style of the Onvif folders;
// the schema's space descriptions are OnvifPTZ's.
namespace OnvifMedia {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/media/wsdl", ConfigurationName="OnvifMedia.Media")]
    public interface Media {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/media/wsdl/GetProfiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifMedia.GetProfilesResponse> GetProfilesAsync(OnvifMedia.GetProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/media/wsdl/GetStreamUri", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="MediaUri")]
        System.Threading.Tasks.Task<OnvifMedia.MediaUri> GetStreamUriAsync(OnvifMedia.StreamSetup StreamSetup, string ProfileToken);
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProfiles", WrapperNamespace="http://www.onvif.org/ver10/media/wsdl", IsWrapped=true)]
    public partial class GetProfilesRequest {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProfilesResponse", WrapperNamespace="http://www.onvif.org/ver10/media/wsdl", IsWrapped=true)]
    public partial class GetProfilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/media/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Profiles")]
        public OnvifMedia.Profile[] Profiles;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Profile {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZConfiguration PTZConfiguration { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfiguration {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NodeToken { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PanTiltLimits PanTiltLimits { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ZoomLimits ZoomLimits { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PanTiltLimits {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OnvifPTZ.Space2DDescription Range { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ZoomLimits {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OnvifPTZ.Space1DDescription Range { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class StreamSetup {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StreamType Stream { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Transport Transport { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum StreamType {
        [System.Xml.Serialization.XmlEnumAttribute("RTP-Unicast")]
        RTPUnicast,
        [System.Xml.Serialization.XmlEnumAttribute("RTP-Multicast")]
        RTPMulticast,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Transport {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TransportProtocol Protocol { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum TransportProtocol {
        UDP,
        TCP,
        RTSP,
        HTTP,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MediaUri {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string Uri { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class MediaClient : System.ServiceModel.ClientBase<OnvifMedia.Media>, OnvifMedia.Media {
        
        public MediaClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        System.Threading.Tasks.Task<OnvifMedia.GetProfilesResponse> OnvifMedia.Media.GetProfilesAsync(OnvifMedia.GetProfilesRequest request) {
            return base.Channel.GetProfilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<OnvifMedia.GetProfilesResponse> GetProfilesAsync() {
            return ((OnvifMedia.Media)(this)).GetProfilesAsync(new OnvifMedia.GetProfilesRequest());
        }
        
        public System.Threading.Tasks.Task<OnvifMedia.MediaUri> GetStreamUriAsync(OnvifMedia.StreamSetup StreamSetup, string ProfileToken) {
            return base.Channel.GetStreamUriAsync(StreamSetup, ProfileToken);
        }
    }
}
