using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Honeywell
{
    /// <summary>
    /// Honeywell Provider information
    /// </summary>
    public static class HoneywellProvider
    {
        /// <summary>
        /// Name of the manufacturer for this provider.
        /// </summary>
        public const string Manufacturer = "Honeywell";
    }
}
