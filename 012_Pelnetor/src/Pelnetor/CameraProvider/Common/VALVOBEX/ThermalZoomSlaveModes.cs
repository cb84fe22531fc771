namespace Pelnetor.CameraProvider.Common.VALVOBEX
{
    /// <summary>How the VALVOBEX is mapping the EO zoom levels to the thermal positions</summary>
    public enum ThermalZoomSlaveModes
    {
        /// <summary>Do not slave the EO and IR zoom positions</summary>
        None,

        /// <summary>Use the pre-programmed thermal positions</summary>
        Manual,

        /// <summary>Automatically read and set the zoom value in the ir window</summary>
        Auto,
    }
}
