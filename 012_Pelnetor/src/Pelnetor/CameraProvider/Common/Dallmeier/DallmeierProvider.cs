using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Dallmeier
{
    /// <summary>Dallmeier provider information</summary>
    public static class DallmeierProvider
    {
        /// <summary>The manufacturer of Dallmeier</summary>
        public const string Manufacturer = "Dallmeier";
    }
}
