namespace Pelnetor.CameraProvider.Common.Redvision
{
    /// <summary>RedVision camera commands.</summary>
    public enum RedvisionCommands : uint
    {
        /// <summary>The wiper</summary>
        Wiper = 1,

        /// <summary>White lights</summary>
        WhiteLights,
    }
}
