namespace Pelnetor.SDK.Messaging.Interfaces
{
    /// <summary>
    /// Driver-specific movement status of a camera.
    /// </summary>
    public interface ICameraStatus
    {
    }
}
