/*
 * Device class with Type LASER and a one-object or two-object distance mode enum.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
	public class LRF : CustomDevice
	{
		public enum DistanceMode
		{
			ONE_OBJECT,
			TWO_OBJECTS
		}

        public LRF()
        {
            Type = SDKProperty.TypeIdValues.LASER;
        }
	}
}
