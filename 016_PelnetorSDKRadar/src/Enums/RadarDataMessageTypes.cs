namespace Pelnetor.SDK.Radar.Enums
{
    /// <summary>
    /// Message type byte of a Colossus frame.
    /// </summary>
    public enum RadarDataMessageTypes : byte
    {
        Configuration = 10,
        StartHealthMsgs = 23,
        StopHealthMsgs = 24,
        HealthData = 40
    }
}
