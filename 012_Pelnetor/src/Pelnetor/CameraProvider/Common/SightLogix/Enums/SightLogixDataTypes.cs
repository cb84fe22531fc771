namespace Pelnetor.CameraProvider.Common.SightLogix.Enums
{
    /// <summary>
    /// Kind of data that can be retrieved from the SightLogix camera
    /// </summary>
    public enum SightLogixDataTypes
    {
        /// <summary>Camera status</summary>
        CameraStatus = 0,

        /// <summary>Camera parameters</summary>
        CameraParameters,

        /// <summary>Object status</summary>
        ObjectStatus
    }
}
