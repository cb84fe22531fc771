using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Redvision
{
    /// <summary>Redvision provider information</summary>
    public static class RedvisionProvider
    {
        /// <summary>The manufacturer of Redvision</summary>
        public const string Manufacturer = "Redvision";
    }
}
