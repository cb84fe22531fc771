/*
 * Two stream types: RTSP is 0 and MobileServer is 1.
 */
using System;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum ImageServerStreamType
    {
        RTSP,
        MobileServer
    }
}
