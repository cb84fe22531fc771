/*
 * Device subclass whose constructor sets Type to the LIGHT type id.
 */
namespace VALVOBEX.Nexus.SDK
{
    public class Light : CustomDevice
    {
        public Light()
        {
            Type = SDKProperty.TypeIdValues.LIGHT;
        }
    }
}
