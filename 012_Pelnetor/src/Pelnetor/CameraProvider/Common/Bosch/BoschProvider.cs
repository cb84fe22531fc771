using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Bosch
{
    /// <summary>Bosch provider information</summary>
    public static class BoschProvider
    {
        /// <summary>The manufacturer of Bosch</summary>
        public const string Manufacturer = "Bosch";
    }
}
