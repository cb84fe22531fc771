namespace Pelnetor.CameraProvider.Common.Dahua
{
    /// <summary>Dahua camera commands.</summary>
    public enum DahuaCameraCommands : uint
    {
        /// <summary>The wiper</summary>
        Wiper = 1,

        /// <summary>Infrared lights</summary>
        IRLamp,
    }
}
