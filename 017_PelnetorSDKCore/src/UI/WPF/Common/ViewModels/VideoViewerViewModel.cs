namespace Pelnetor.SDK.UI.WPF.Common.ViewModels
{
    /// <summary>
    /// A video viewer of a camera, with the credentials it logs in with.
    /// </summary>
    public class VideoViewerViewModel
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
