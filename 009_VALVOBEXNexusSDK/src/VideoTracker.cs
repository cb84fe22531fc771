/*
 * Device subclass whose constructor sets Type to the VIDEO_TRACKER type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class VideoTracker : CustomDevice
    {
        public VideoTracker()
        {
            Type = SDKProperty.TypeIdValues.VIDEO_TRACKER;
        }
    }
}
