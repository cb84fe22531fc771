namespace Pelnetor.CameraProvider.Common.Bosch
{
    /// <summary>Bosch camera commands.</summary>
    public enum BoschCameraCommands : uint
    {
        /// <summary>The wiper</summary>
        Wiper = 1,

        //----- Start Menu -----
        /// <summary>Menu Start</summary>
        MenuStart,
        /// <summary>Menu Accept</summary>
        MenuAccept,

        /// <summary>Infrared lights</summary>
        IRLamp,
        /// <summary>White lights</summary>
        WhiteLights,
    }
}
