/*
 * Device subclass whose constructor sets Type to the UAV type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class UAV : CustomDevice
    {
        public UAV()
        {
            Type = SDKProperty.TypeIdValues.UAV;
        }
    }
}
