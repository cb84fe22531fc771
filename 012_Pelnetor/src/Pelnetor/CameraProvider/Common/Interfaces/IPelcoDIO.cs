using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Interfaces
{
    /// <summary>
    /// machine definition for fields required by the Pelco IO driver
    /// </summary>
    public interface IPelcoDIO : ICameraDriver
    {
        /// <summary>
        /// Single byte, so camera ids are limited to 0 through 255.
        /// </summary>
        byte CameraId { get; set; }
    }
}
