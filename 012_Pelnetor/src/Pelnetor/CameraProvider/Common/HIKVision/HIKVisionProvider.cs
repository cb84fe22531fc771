using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.HIKVision
{
    /// <summary>HIKVision provider information</summary>
    public static class HIKVisionProvider
    {
        /// <summary>The manufacturer of HIKVision</summary>
        public const string Manufacturer = "HIKVision";
    }
}
