using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
    /// <summary>VALVOBEX provider information</summary>
    public static class VALVOBEXProvider
    {
        /// <summary>The manufacturer of VALVOBEX</summary>
        public const string Manufacturer = "VALVOBEX";
    }
}
