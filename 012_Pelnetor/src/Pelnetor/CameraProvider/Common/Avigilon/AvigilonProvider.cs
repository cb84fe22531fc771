using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Avigilon
{
    /// <summary>Avigilon provider information</summary>
    public static class AvigilonProvider
    {
        /// <summary>The manufacturer of Avigilon</summary>
        public const string Manufacturer = "Avigilon";
    }
}
