using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.AXIS
{
    /// <summary>
    /// AXIS Provider information
    /// </summary>
    public static class AXISProvider
    {
        /// <summary>
        /// Manufacturer name string used to identify the AXIS provider.
        /// </summary>
        public const string Manufacturer = "AXIS";
    }
}
