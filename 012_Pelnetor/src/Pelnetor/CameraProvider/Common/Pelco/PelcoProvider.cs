using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Pelco
{
    /// <summary>Pelco provider information</summary>
    public static class PelcoProvider
    {
        /// <summary>The manufacturer of Pelco</summary>
        public const string Manufacturer = "Pelco";
    }
}
