namespace Pelnetor.CameraProvider.Common.Vision360
{
    /// <summary>The 360 vision camera supports 2 OSDs</summary>
    public enum Vision360OnScreenDisplays
    {
        /// <summary>Primary OSD</summary>
        Primary,

        /// <summary>Secondary OSD</summary>
        Secondary,
    }
}
