namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// The viewer number of a mobile server layout.
    /// </summary>
    public enum ViewerWindow
    {
        Viewer1 = 1,
        Viewer2,
        Viewer3,
        Viewer4
    }
}
