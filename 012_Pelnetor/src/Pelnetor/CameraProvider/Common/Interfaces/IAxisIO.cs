using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Interfaces
{
    /// <summary>
    /// machine definition for fields required by the Axis IO driver
    /// </summary>
    public interface IAxisIO : IPelcoDIO
    {
        /// <summary>
        /// Address of the Axis device; the camera id comes from IPelcoDIO.
        /// </summary>
        string IPAddress { get; set; }

        ushort Port { get; set; }        
    }
}
