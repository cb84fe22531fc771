// The subset of the ONVIF device service (ver10/device/wsdl) that DeviceManager calls, in the svcutil style of this folder.
namespace OnvifDevice {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/device/wsdl", ConfigurationName="OnvifDevice.Device")]
    public interface Device {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifDevice.GetCapabilitiesResponse> GetCapabilitiesAsync(OnvifDevice.GetCapabilitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<OnvifDevice.DeviceServiceCapabilities> GetServiceCapabilitiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SystemDateAndTime")]
        System.Threading.Tasks.Task<OnvifDevice.SystemDateAndTime> GetSystemDateAndTimeAsync();
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCapabilities", WrapperNamespace="http://www.onvif.org/ver10/device/wsdl", IsWrapped=true)]
    public partial class GetCapabilitiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/device/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Category")]
        public OnvifDevice.CapabilityCategory[] Category;
        
        public GetCapabilitiesRequest() {
        }
        
        public GetCapabilitiesRequest(OnvifDevice.CapabilityCategory[] Category) {
            this.Category = Category;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCapabilitiesResponse", WrapperNamespace="http://www.onvif.org/ver10/device/wsdl", IsWrapped=true)]
    public partial class GetCapabilitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/device/wsdl", Order=0)]
        public OnvifDevice.Capabilities Capabilities;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Capabilities {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeviceCapabilities Device { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MediaCapabilities Media { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PTZCapabilities PTZ { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DeviceCapabilities {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string XAddr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IOCapabilities IO { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SystemCapabilities System { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IOCapabilities {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int InputConnectors { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputConnectorsSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int RelayOutputs { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelayOutputsSpecified { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemCapabilities {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool DiscoveryResolve { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool DiscoveryBye { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool RemoteDiscovery { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MediaCapabilities {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string XAddr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RealTimeStreamingCapabilities StreamingCapabilities { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class RealTimeStreamingCapabilities {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool RTPMulticast { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool RTP_TCP { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool RTP_RTSP_TCP { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZCapabilities {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string XAddr { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public partial class DeviceServiceCapabilities {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SecurityCapabilities Security { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/device/wsdl")]
    public partial class SecurityCapabilities {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HttpDigest { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UsernameToken { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemDateAndTime {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DateTime UTCDateTime { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DateTime {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Date Date { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Time Time { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Date {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Year { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Month { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Day { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Time {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Hour { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Minute { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Second { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FloatRange {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Min { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Max { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum RelayLogicalState {
        active,
        inactive,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class DeviceClient : System.ServiceModel.ClientBase<OnvifDevice.Device>, OnvifDevice.Device {
        
        public DeviceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        System.Threading.Tasks.Task<OnvifDevice.GetCapabilitiesResponse> OnvifDevice.Device.GetCapabilitiesAsync(OnvifDevice.GetCapabilitiesRequest request) {
            return base.Channel.GetCapabilitiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<OnvifDevice.GetCapabilitiesResponse> GetCapabilitiesAsync(OnvifDevice.CapabilityCategory[] Category) {
            return ((OnvifDevice.Device)(this)).GetCapabilitiesAsync(new OnvifDevice.GetCapabilitiesRequest(Category));
        }
        
        public System.Threading.Tasks.Task<OnvifDevice.DeviceServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        public System.Threading.Tasks.Task<OnvifDevice.SystemDateAndTime> GetSystemDateAndTimeAsync() {
            return base.Channel.GetSystemDateAndTimeAsync();
        }
    }
}
