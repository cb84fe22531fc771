namespace Pelnetor.SDK.Messaging.Interfaces
{
    /// <summary>
    /// Driver-specific details of a camera, carried by CameraDetailsCommand.
    /// </summary>
    public interface ICameraDetails
    {
    }
}
