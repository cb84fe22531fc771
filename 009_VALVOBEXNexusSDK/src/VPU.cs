/*
 * Device subclass whose constructor sets Type to VISION_PROCESSING_UNIT.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class VPU : CustomDevice
    {
        public VPU()
        {
            Type = SDKProperty.TypeIdValues.VISION_PROCESSING_UNIT;
        }
    }
}
