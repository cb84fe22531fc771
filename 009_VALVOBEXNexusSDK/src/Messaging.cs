/*
 * Device subclass whose constructor sets Type to the MESSAGING type id.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
	public class Messaging : CustomDevice
	{
		public Messaging()
		{
            Type = SDKProperty.TypeIdValues.MESSAGING;
		}
	}
}
