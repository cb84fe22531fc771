/*
 * Device subclass whose constructor sets Type to the SOUND type id.
 */
namespace VALVOBEX.Nexus.SDK
{
    public class Sound : CustomDevice
    {
        public Sound()
        {
            Type = SDKProperty.TypeIdValues.SOUND;
        }
    }
}
