namespace Pelnetor.CameraProvider.Common.GANZ
{
    /// <summary>GANZ camera commands.</summary>
    public enum GANZCameraCommands : uint
    {
        /// <summary>The wiper</summary>
        Wiper = 1,

        /// <summary>Infrared lights</summary>
        IRLamp,
    }
}
