/*
 * Viewer plugin kinds numbered from 1; zero matches neither.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum VideoViewerPluginType
    {
        VLC = 1,
        FFMPEG = 2
    }
}
