/*
 * Abstract radar base with an empty constructor that adds nothing to CustomDevice.
 */
namespace VALVOBEX.Nexus.SDK
{
    public abstract class GenericRadar : CustomDevice
    {
        public GenericRadar()
        {
        }
    }
}
