/*
 * Device subclass whose constructor sets Type to the AIS type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
	public class AIS : CustomDevice
    {
        public AIS()
        {
            Type = SDKProperty.TypeIdValues.AIS;
        }
    }
}
