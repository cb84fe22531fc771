/*
 * Declares the settings a Vision360 camera driver needs beyond ICameraDriver: network endpoint,
 * connect, read and retry timing, an authority timeout, and two thermal zoom slaving flags.
 */
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.CameraProvider.Common.Vision360;
using Pelnetor.SDK.Interfaces.Attributes;


namespace Pelnetor.CameraProvider.Common.Interfaces
{
    /// <summary>
    /// machine definition for fields required by the Vision360 IO driver
    /// </summary>
    public interface IVision360IO : ICameraDriver
    {
        string IPAddress { get; set; }

        ushort Port { get; set; }
        
        int AuthorityTimeout { get; set; }
 
        bool SlaveThermalZoom { get; set; }

        /// <summary>
        /// Nothing in this interface links this flag to SlaveThermalZoom; each implementer decides
        /// how they interact.
        /// </summary>
        bool CanSlaveThermalZoom { get; set; }

        int ReadTimeout { get; set; }

        int ConnectTimeout { get; set; }

        int RetryDelay { get; set; }
    }
}
