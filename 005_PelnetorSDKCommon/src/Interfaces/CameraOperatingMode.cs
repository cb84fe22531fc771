/*
 * Camera operating modes; Static is zero and hidden by HideValue.
 */
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.Interfaces
{
    public enum CameraOperatingMode
    {
        [HideValue]
        Static,
        Automatic,
        Mirror,
        Manual,
        Inactive
    }
}
