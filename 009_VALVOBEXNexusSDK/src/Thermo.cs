/*
 * Device subclass whose constructor sets Type to THERMO; Thermostat derives from it.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class Thermo : CustomDevice
    {
        public Thermo()
        {
            Type = SDKProperty.TypeIdValues.THERMO;
        }
    }
}
