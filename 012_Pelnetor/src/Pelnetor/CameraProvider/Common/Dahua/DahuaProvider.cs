namespace Pelnetor.CameraProvider.Common.Dahua
{
    /// <summary>Dahua provider information</summary>
    public static class DahuaProvider
    {
        /// <summary>The manufacturer of Dahua</summary>
        public const string Manufacturer = "Dahua";
    }
}
