using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Panasonic
{
    /// <summary>Panasonic provider information</summary>
    public static class PanasonicProvider
    {
        /// <summary>The manufacturer of Panasonic</summary>
        public const string Manufacturer = "Panasonic";
    }
}
