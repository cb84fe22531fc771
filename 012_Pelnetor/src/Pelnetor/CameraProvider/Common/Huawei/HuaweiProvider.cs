using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Huawei
{
    /// <summary>Huawei provider information</summary>
    public static class HuaweiProvider
    {
        /// <summary>The manufacturer of Huawei</summary>
        public const string Manufacturer = "Huawei";
    }
}
