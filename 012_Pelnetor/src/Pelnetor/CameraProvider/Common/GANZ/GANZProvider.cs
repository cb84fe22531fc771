using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.GANZ
{
    /// <summary>GANZ provider information</summary>
    public static class GANZProvider
    {
        /// <summary>The manufacturer of GANZ</summary>
        public const string Manufacturer = "GANZ";
    }
}
