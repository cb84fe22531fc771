/*
 * Device subclass whose constructor sets Type to the INTERFACE type id.
 */
namespace VALVOBEX.Nexus.SDK
{
    public class Interface : CustomDevice
    {
        public Interface()
        {
            Type = SDKProperty.TypeIdValues.INTERFACE;
        }
    }
}
