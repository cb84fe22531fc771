using System.ServiceModel.Channels;

namespace Pelnetor.CameraProvider.Common.Behaviours
{
    /// <summary>
    /// The HTTP transport of the ONVIF clients.
    /// </summary>
    public class CustomHttpTransportBindingElement : HttpTransportBindingElement
    {
    }
}
