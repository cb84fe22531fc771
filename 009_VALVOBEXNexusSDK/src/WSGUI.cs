/*
 * Device subclass whose constructor sets Type to WORKSTATION_GUI.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
	public class WSGUI : CustomDevice
	{
		public WSGUI()
		{
            Type = SDKProperty.TypeIdValues.WORKSTATION_GUI;
		}
	}
}
