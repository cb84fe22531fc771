namespace Pelnetor.SDK.Radar.Enums
{
    /// <summary>
    /// The readings a radar health report carries, and the connection counter kept by its client.
    /// </summary>
    public enum RadarHealthInfoTypes
    {
        Connection,
        MotorCurrent,
        MotorDrive,
        Rotation,
        Temperature
    }
}
