namespace Pelnetor.Core.Common.Interfaces
{
    /// <summary>
    /// A camera that a camera provider plug-in can drive (the models of Pelnetor.CameraProvider.Common).
    /// </summary>
    public interface ICameraDriver
    {
    }
}
