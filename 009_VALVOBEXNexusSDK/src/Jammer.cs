/*
 * Device subclass whose constructor sets Type to the JAMMER type id.
 */
namespace VALVOBEX.Nexus.SDK
{
	public class Jammer : CustomDevice
	{
		public Jammer()
		{
            Type = SDKProperty.TypeIdValues.JAMMER;
		}
	}
}
