/*
 * Holds pan, tilt and zoom limits together with a flag set of overridden axes; the defaults span
 * -1..1 for pan and tilt and 0..1 for zoom.
 */
using System;

namespace Pelnetor.CameraProvider.Common.ONVIF
{
    public class OnvifPTZConfiguration : ICloneable
    {
        public float MinTilt { get; set; }
        public float MaxTilt { get; set; }
        public float MinPan { get; set; }
        public float MaxPan { get; set; }
        public float MinZoom { get; set; }
        public float MaxZoom { get; set; }
        /// <summary>
        /// True only when the Zoom flag is set and the zoom range is not empty.
        /// </summary>
        public bool CanZoom => (OverridesPresent & PTZOverride.Zoom) == PTZOverride.Zoom && MaxZoom - MinZoom > double.Epsilon;

        public OnvifPTZConfiguration()
        {
            MinPan = -1;
            MaxPan = 1;
            MinTilt = -1;
            MaxTilt = 1;
            MinZoom = 0;
            MaxZoom = 1;
            OverridesPresent = PTZOverride.All;
        }

        public PTZOverride OverridesPresent { get; set; }

        public override string ToString()
        {
            return $"Pan: ({MinPan},{MaxPan}) Tilt: ({MinTilt},{MaxTilt}), Zoom: ({MinZoom},{MaxZoom})";
        }

        /// <summary>
        /// Returns a shallow copy, so changing a limit on the clone leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
