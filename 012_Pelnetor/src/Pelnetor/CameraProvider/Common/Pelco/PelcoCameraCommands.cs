namespace Pelnetor.CameraProvider.Common.Pelco
{
    /// <summary>Pelco camera commands.</summary>
    public enum PelcoCameraCommands : uint
    {
        /// <summary>The wiper</summary>
        Wiper = 1,                

        /// <summary>White lights</summary>
        WhiteLights,

        /// <summary>Infrared lights</summary>
        IRLamp,
    }
}
