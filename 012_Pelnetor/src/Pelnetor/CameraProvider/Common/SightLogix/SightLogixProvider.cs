using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.SightLogix
{
    /// <summary>SightLogix provider information</summary>
    public static class SightLogixProvider
    {
        /// <summary>The manufacturer of SightLogix</summary>
        public const string Manufacturer = "SightLogix";
    }    
}
