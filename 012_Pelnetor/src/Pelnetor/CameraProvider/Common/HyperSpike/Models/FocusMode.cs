namespace Pelnetor.CameraProvider.Common.HyperSpike.Models
{
    /// <summary>
    /// Focus mode.
    /// </summary> 
    public enum FocusMode
    {
        /// <summary>Auto</summary>
        Auto,

        /// <summary>Manual</summary>
        Manual
    }
}
