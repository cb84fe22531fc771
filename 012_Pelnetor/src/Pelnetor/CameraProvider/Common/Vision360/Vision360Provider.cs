using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Vision360
{
    /// <summary>360 Vision provider information</summary>
    public static class Vision360Provider
    {
        /// <summary>The manufacturer of Vision360</summary>
        public const string Manufacturer = "360 Vision";
    }
}
