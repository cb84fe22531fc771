// The subset of the ONVIF PTZ service (ver20/ptz/wsdl) that DeviceManager calls, in the svcutil style of the Onvif folders;
// the schema's FloatRange is OnvifDevice's.
namespace OnvifPTZ {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", ConfigurationName="OnvifPTZ.PTZ")]
    public interface PTZ {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/GetNodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifPTZ.GetNodesResponse> GetNodesAsync(OnvifPTZ.GetNodesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/GetNode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="PTZNode")]
        System.Threading.Tasks.Task<OnvifPTZ.PTZNode> GetNodeAsync(string NodeToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/GetPresets", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifPTZ.GetPresetsResponse> GetPresetsAsync(OnvifPTZ.GetPresetsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/GotoPreset", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task GotoPresetAsync(string ProfileToken, string PresetToken, OnvifPTZ.PTZSpeed Speed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/GetStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="PTZStatus")]
        System.Threading.Tasks.Task<OnvifPTZ.PTZStatus> GetStatusAsync(string ProfileToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/ContinuousMove", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifPTZ.ContinuousMoveResponse> ContinuousMoveAsync(OnvifPTZ.ContinuousMoveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/AbsoluteMove", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task AbsoluteMoveAsync(string ProfileToken, OnvifPTZ.PTZVector Position, OnvifPTZ.PTZSpeed Speed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/SendAuxiliaryCommand", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AuxiliaryResponse")]
        System.Threading.Tasks.Task<string> SendAuxiliaryCommandAsync(string ProfileToken, string AuxiliaryData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/ptz/wsdl/Stop", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task StopAsync(string ProfileToken, bool PanTilt, bool Zoom);
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNodes", WrapperNamespace="http://www.onvif.org/ver20/ptz/wsdl", IsWrapped=true)]
    public partial class GetNodesRequest {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNodesResponse", WrapperNamespace="http://www.onvif.org/ver20/ptz/wsdl", IsWrapped=true)]
    public partial class GetNodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PTZNode")]
        public OnvifPTZ.PTZNode[] PTZNode;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPresets", WrapperNamespace="http://www.onvif.org/ver20/ptz/wsdl", IsWrapped=true)]
    public partial class GetPresetsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", Order=0)]
        public string ProfileToken;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPresetsResponse", WrapperNamespace="http://www.onvif.org/ver20/ptz/wsdl", IsWrapped=true)]
    public partial class GetPresetsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Preset")]
        public OnvifPTZ.PTZPreset[] Preset;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContinuousMove", WrapperNamespace="http://www.onvif.org/ver20/ptz/wsdl", IsWrapped=true)]
    public partial class ContinuousMoveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", Order=0)]
        public string ProfileToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", Order=1)]
        public OnvifPTZ.PTZSpeed Velocity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string Timeout;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContinuousMoveResponse", WrapperNamespace="http://www.onvif.org/ver20/ptz/wsdl", IsWrapped=true)]
    public partial class ContinuousMoveResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Vector2D {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float x { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float y { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string space { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Vector1D {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float x { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string space { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZVector {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Vector2D PanTilt { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Vector1D Zoom { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZSpeed {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Vector2D PanTilt { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Vector1D Zoom { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZStatus {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PTZVector Position { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPreset {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZVector PTZPosition { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZNode {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PTZSpaces SupportedPTZSpaces { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("AuxiliaryCommands", Order=2)]
        public string[] AuxiliaryCommands { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZSpaces {
        [System.Xml.Serialization.XmlElementAttribute("AbsolutePanTiltPositionSpace", Order=0)]
        public Space2DDescription[] AbsolutePanTiltPositionSpace { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("AbsoluteZoomPositionSpace", Order=1)]
        public Space1DDescription[] AbsoluteZoomPositionSpace { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Space2DDescription {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string URI { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public OnvifDevice.FloatRange XRange { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OnvifDevice.FloatRange YRange { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Space1DDescription {
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=0)]
        public string URI { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public OnvifDevice.FloatRange XRange { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class PTZClient : System.ServiceModel.ClientBase<OnvifPTZ.PTZ>, OnvifPTZ.PTZ {
        
        public PTZClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        System.Threading.Tasks.Task<OnvifPTZ.GetNodesResponse> OnvifPTZ.PTZ.GetNodesAsync(OnvifPTZ.GetNodesRequest request) {
            return base.Channel.GetNodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<OnvifPTZ.GetNodesResponse> GetNodesAsync() {
            return ((OnvifPTZ.PTZ)(this)).GetNodesAsync(new OnvifPTZ.GetNodesRequest());
        }
        
        public System.Threading.Tasks.Task<OnvifPTZ.PTZNode> GetNodeAsync(string NodeToken) {
            return base.Channel.GetNodeAsync(NodeToken);
        }
        
        System.Threading.Tasks.Task<OnvifPTZ.GetPresetsResponse> OnvifPTZ.PTZ.GetPresetsAsync(OnvifPTZ.GetPresetsRequest request) {
            return base.Channel.GetPresetsAsync(request);
        }
        
        public System.Threading.Tasks.Task<OnvifPTZ.GetPresetsResponse> GetPresetsAsync(string ProfileToken) {
            return ((OnvifPTZ.PTZ)(this)).GetPresetsAsync(new OnvifPTZ.GetPresetsRequest { ProfileToken = ProfileToken });
        }
        
        public System.Threading.Tasks.Task GotoPresetAsync(string ProfileToken, string PresetToken, OnvifPTZ.PTZSpeed Speed) {
            return base.Channel.GotoPresetAsync(ProfileToken, PresetToken, Speed);
        }
        
        public System.Threading.Tasks.Task<OnvifPTZ.PTZStatus> GetStatusAsync(string ProfileToken) {
            return base.Channel.GetStatusAsync(ProfileToken);
        }
        
        System.Threading.Tasks.Task<OnvifPTZ.ContinuousMoveResponse> OnvifPTZ.PTZ.ContinuousMoveAsync(OnvifPTZ.ContinuousMoveRequest request) {
            return base.Channel.ContinuousMoveAsync(request);
        }
        
        public System.Threading.Tasks.Task<OnvifPTZ.ContinuousMoveResponse> ContinuousMoveAsync(string ProfileToken, OnvifPTZ.PTZSpeed Velocity, string Timeout) {
            return ((OnvifPTZ.PTZ)(this)).ContinuousMoveAsync(new OnvifPTZ.ContinuousMoveRequest { ProfileToken = ProfileToken, Velocity = Velocity, Timeout = Timeout });
        }
        
        public System.Threading.Tasks.Task AbsoluteMoveAsync(string ProfileToken, OnvifPTZ.PTZVector Position, OnvifPTZ.PTZSpeed Speed) {
            return base.Channel.AbsoluteMoveAsync(ProfileToken, Position, Speed);
        }
        
        public System.Threading.Tasks.Task<string> SendAuxiliaryCommandAsync(string ProfileToken, string AuxiliaryData) {
            return base.Channel.SendAuxiliaryCommandAsync(ProfileToken, AuxiliaryData);
        }
        
        public System.Threading.Tasks.Task StopAsync(string ProfileToken, bool PanTilt, bool Zoom) {
            return base.Channel.StopAsync(ProfileToken, PanTilt, Zoom);
        }
    }
}
