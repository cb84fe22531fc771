using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Geutebruck
{
    /// <summary>Geutebruck provider information</summary>
    public static class GeutebruckProvider
    {
        /// <summary>The manufacturer of Geutebruck</summary>
        public const string Manufacturer = "Geutebruck";
    }
}
