using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Interfaces
{
    /// <summary>
    /// machine definition for fields required by the VIPX IO driver
    /// </summary>
    public interface IVIPXIO : IPelcoDIO
    {
        /// <summary>
        /// VIPX settings extend the Pelco camera id contract.
        /// </summary>
        string URL { get; set; }

        int ProgId { get; set; }

        int COMPort { get; set; }

        /// <summary>
        /// Timeout units are set by the driver that reads them.
        /// </summary>
        int DefaultTimeout { get; set; }

        int RetryTimeout { get; set; }
    }
}
