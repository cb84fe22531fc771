/*
 * Device subclass whose constructor sets Type to WORKSTATION_VIDEOWALL.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class WSVideoWall : CustomDevice
    {
        public WSVideoWall()
        {
            Type = SDKProperty.TypeIdValues.WORKSTATION_VIDEOWALL;
        }
    }
}
