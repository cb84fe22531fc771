namespace Pelnetor.Core.UI.Common.Interfaces
{
    /// <summary>
    /// The view model of a camera driver's settings.
    /// </summary>
    public interface ICameraDriverViewModel
    {
    }
}
