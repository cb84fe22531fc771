namespace VALVOBEX.Nexus.SDK
{
    public abstract class Camera : Nexus.SDK.Device
    {
        /// <summary>
        /// Protected, so only derived types can construct it.
        /// </summary>
        protected Camera()
        {
        }
    }
}
