/*
 * Zoom control, either Automatic (0) or Manual (1).
 */
namespace Pelnetor.SDK.Common.Interfaces
{
    public enum CameraZoomMode
    {
        Automatic,
        Manual
    }
}
