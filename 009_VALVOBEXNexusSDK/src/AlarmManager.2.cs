/*
 * Device subclass whose constructor sets Type to ALARM_MANAGER and adds nothing else.
 */
using System;
using System.Timers;

namespace VALVOBEX.Nexus.SDK
{
	public class AlarmManager : CustomDevice
	{
		public AlarmManager()
		{
            Type = SDKProperty.TypeIdValues.ALARM_MANAGER;
		}
	}
}
