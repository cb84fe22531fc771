namespace Pelnetor.CameraProvider.Common.Avigilon
{
    /// <summary>Avigilon camera commands.</summary>
    public enum AvigilonCameraCommands
    {
        /// <summary>The wiper</summary>
        Wiper = 1,
    }
}
