namespace Pelnetor.Core.UI.Common.Interfaces
{
    /// <summary>
    /// The view model of a camera entity.
    /// </summary>
    public interface ICameraViewModel
    {
        /// <summary>
        /// Whether a video viewer may be created for the camera.
        /// </summary>
        bool AllowViewerCreation { get; set; }
    }
}
