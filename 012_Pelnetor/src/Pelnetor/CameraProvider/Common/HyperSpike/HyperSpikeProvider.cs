using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.HyperSpike
{
    /// <summary>
    /// HyperSpike Provider information
    /// </summary>
    public static class HyperSpikeProvider
    {
        /// <summary>
        /// Name of the manufacturer for this provider.
        /// </summary>
        public const string Manufacturer = "HyperSpike";

    }
}
