using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Sony
{
    /// <summary>Sony provider information</summary>
    public static class SonyProvider
    {
        /// <summary>The manufacturer of Sony</summary>
        public const string Manufacturer = "Sony";
    }
}
