/*
 * Device subclass whose constructor sets Type to the GPS type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
	public class GPS : CustomDevice
	{
        public GPS()
        {
            Type = SDKProperty.TypeIdValues.GPS;
        }
    }
}
