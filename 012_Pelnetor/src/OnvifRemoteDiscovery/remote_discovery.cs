namespace OnvifRemoteDiscovery {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/network/wsdl", ConfigurationName="OnvifRemoteDiscovery.DiscoveryLookupPort")]
    public interface DiscoveryLookupPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/network/wsdl/Probe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifRemoteDiscovery.ProbeResponse> ProbeAsync(OnvifRemoteDiscovery.ProbeRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/network/wsdl", ConfigurationName="OnvifRemoteDiscovery.RemoteDiscoveryPort")]
    public interface RemoteDiscoveryPort {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/network/wsdl/Hello", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifRemoteDiscovery.HelloResponse> HelloAsync(OnvifRemoteDiscovery.HelloRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/network/wsdl/Bye", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<OnvifRemoteDiscovery.ByeResponse> ByeAsync(OnvifRemoteDiscovery.ByeRequest request);
    }
}
