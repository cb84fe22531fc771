/*
 * Device subclass whose constructor sets Type to the OSD type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class OSD : CustomDevice
    {
        public OSD()
        {
            Type = SDKProperty.TypeIdValues.OSD;
        }
    }
}
