/*
 * Three video codecs, each with a fixed numeric identifier.
 */
using System;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum FFmpegVideoCodecId
    {
        MJPEG = 7,
        H264 = 27,
        H265 = 173
    }
}
