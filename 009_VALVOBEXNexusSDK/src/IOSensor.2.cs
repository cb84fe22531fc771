/*
 * Device subclass whose constructor sets Type to the IO_UNIT type id.
 */
namespace VALVOBEX.Nexus.SDK
{
	public class IOSensor : CustomDevice
	{
		public IOSensor()
		{
            Type = SDKProperty.TypeIdValues.IO_UNIT;
		}
	}
}
