namespace Pelnetor.CameraProvider.Common.HyperSpike.Enums
{
    /// <summary>
    /// Possible volume levels on the HyperSpike camera
    /// </summary>
    public enum HyperSpikeVolumeLevels
    {
        /// <summary>Off</summary>
        Off = 0,

        /// <summary>Low</summary>
        Low,

        /// <summary>Medium</summary>
        Medium,

        /// <summary>High</summary>
        High,

        /// <summary>Auto</summary>
        Auto
    }
}
