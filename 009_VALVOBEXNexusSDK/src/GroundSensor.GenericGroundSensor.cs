/*
 * Declares GroundSensor on GenericGroundSensor, with a constructor that sets Type to
 * GROUND_SENSORS.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
	public class GroundSensor : GenericGroundSensor
	{
        public GroundSensor()
        {
            Type = SDKProperty.TypeIdValues.GROUND_SENSORS;
        }
	}
}
