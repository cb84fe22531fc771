/*
 * Abstract Device subtype that only derived classes can construct.
 */
namespace VALVOBEX.Nexus.SDK
{
    public abstract partial class Camera : Nexus.SDK.Device
    {
        protected Camera()
        {
        }
    }
}
