namespace Pelnetor.Core.Common.Cameras
{
    /// <summary>
    /// Settings shared by every camera.
    /// </summary>
    public class CameraGlobalSettings
    {
        /// <summary>
        /// Shown on screen by cameras with an on-screen display while moved by hand.
        /// </summary>
        public string ManualMoveDisplayString { get; set; }
    }
}
