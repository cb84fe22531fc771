namespace Pelnetor.CameraProvider.Common.SilentSentinel
{
    /// <summary>Silent Sentinel camera commands.</summary>
    public enum SilentSentinelCameraCommands : uint
    {
        /// <summary>The wiper</summary>
        Wiper = 1,

        //----- ICE -----
        /// <summary>Enable ICE colorization</summary>
        ICE,

        /// <summary>Decrease ICE</summary>
        DecreaseICE,

        /// <summary>Increase ICE</summary>
        IncreaseICE,
    }
}
