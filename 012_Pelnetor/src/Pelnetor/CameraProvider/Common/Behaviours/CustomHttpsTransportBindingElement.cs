using System.ServiceModel.Channels;

namespace Pelnetor.CameraProvider.Common.Behaviours
{
    /// <summary>
    /// The HTTPS transport of the ONVIF clients.
    /// </summary>
    public class CustomHttpsTransportBindingElement : HttpsTransportBindingElement
    {
    }
}
