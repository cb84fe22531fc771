namespace Pelnetor.SDK.Common.Core
{
    public enum CameraExtraInfoState
    {
        /// <summary>
        /// Values are explicit single bytes; Override is 3, not a separate bit, so treat these as
        /// states, not flags.
        /// </summary>
        None       = 0x00,
        Idle       = 0x01,
        Following  = 0x02,
        Override   = 0x03,
        Dwell      = 0x04
    }
}
