using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.SilentSentinel
{
    /// <summary>Silent Sentinel provider information</summary>
    public static class SilentSentinelProvider
    {
        /// <summary>The manufacturer of SilentSentinel</summary>
        public const string Manufacturer = "Silent Sentinel";
    }
}
